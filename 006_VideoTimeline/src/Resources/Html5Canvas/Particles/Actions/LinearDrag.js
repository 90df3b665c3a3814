// Slows particles in proportion to their speed.
function LinearDrag(drag) {
    LinearDrag.baseConstructor.call(this);
    this.drag = drag || 0;
}

KevLinDev.extend(LinearDrag, ParticleAction);

LinearDrag.prototype.update = function (emitter, p, dt) {
    var f = Math.max(0, 1 - this.drag * dt / p.mass);
    p.velocityX *= f;
    p.velocityY *= f;
};
