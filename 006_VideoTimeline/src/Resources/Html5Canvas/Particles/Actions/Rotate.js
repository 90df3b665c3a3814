// Turns particles by their angular velocity.
function Rotate() {
    Rotate.baseConstructor.call(this);
    this.priority = -10;
}

KevLinDev.extend(Rotate, ParticleAction);

Rotate.prototype.update = function (emitter, p, dt) {
    p.rotation += p.angVelocity * dt;
};
