// Slows the spin by a constant amount a second.
function RotationalFriction(friction) {
    RotationalFriction.baseConstructor.call(this);
    this.friction = friction || 0;
}

KevLinDev.extend(RotationalFriction, ParticleAction);

RotationalFriction.prototype.update = function (emitter, p, dt) {
    var s = Math.abs(p.angVelocity);
    if (s > 0)
        p.angVelocity *= Math.max(0, 1 - this.friction * dt / (s * p.mass));
};
