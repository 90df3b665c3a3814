// Turns particles to face the way they move.
function RotateToDirection() {
    RotateToDirection.baseConstructor.call(this);
    this.priority = -20;
}

KevLinDev.extend(RotateToDirection, ParticleAction);

RotateToDirection.prototype.update = function (emitter, p, dt) {
    p.rotation = Math.atan2(p.velocityY, p.velocityX);
};
