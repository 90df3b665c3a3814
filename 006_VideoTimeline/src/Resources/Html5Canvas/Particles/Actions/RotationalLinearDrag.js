// Slows the spin in proportion to its speed.
function RotationalLinearDrag(drag) {
    RotationalLinearDrag.baseConstructor.call(this);
    this.drag = drag || 0;
}

KevLinDev.extend(RotationalLinearDrag, ParticleAction);

RotationalLinearDrag.prototype.update = function (emitter, p, dt) {
    p.angVelocity *= Math.max(0, 1 - this.drag * dt / p.mass);
};
