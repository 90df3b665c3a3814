// Moves particles by their velocity; runs after the actions that change the velocity.
function Move() {
    Move.baseConstructor.call(this);
    this.priority = -10;
}

KevLinDev.extend(Move, ParticleAction);

Move.prototype.update = function (emitter, p, dt) {
    p.x += p.velocityX * dt;
    p.y += p.velocityY * dt;
};
