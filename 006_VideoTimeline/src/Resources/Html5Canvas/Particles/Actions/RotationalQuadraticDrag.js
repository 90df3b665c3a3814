// Slows the spin in proportion to the square of its speed.
function RotationalQuadraticDrag(drag) {
    RotationalQuadraticDrag.baseConstructor.call(this);
    this.drag = drag || 0;
}

KevLinDev.extend(RotationalQuadraticDrag, ParticleAction);

RotationalQuadraticDrag.prototype.update = function (emitter, p, dt) {
    p.angVelocity *= Math.max(0, 1 - this.drag * Math.abs(p.angVelocity) * dt / p.mass);
};
