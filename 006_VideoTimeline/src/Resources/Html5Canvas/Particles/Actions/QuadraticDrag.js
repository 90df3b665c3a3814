// Slows particles in proportion to the square of their speed.
function QuadraticDrag(drag) {
    QuadraticDrag.baseConstructor.call(this);
    this.drag = drag || 0;
}

KevLinDev.extend(QuadraticDrag, ParticleAction);

QuadraticDrag.prototype.update = function (emitter, p, dt) {
    var s = Math.sqrt(p.velocityX * p.velocityX + p.velocityY * p.velocityY), f = Math.max(0, 1 - this.drag * s * dt / p.mass);
    p.velocityX *= f;
    p.velocityY *= f;
};
