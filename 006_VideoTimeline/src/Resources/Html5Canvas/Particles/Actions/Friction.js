// Slows particles by a constant amount a second.
function Friction(friction) {
    Friction.baseConstructor.call(this);
    this.friction = friction || 0;
}

KevLinDev.extend(Friction, ParticleAction);

Friction.prototype.update = function (emitter, p, dt) {
    var s = Math.sqrt(p.velocityX * p.velocityX + p.velocityY * p.velocityY);
    if (s === 0)
        return;
    var f = Math.max(0, 1 - this.friction * dt / (s * p.mass));
    p.velocityX *= f;
    p.velocityY *= f;
};
