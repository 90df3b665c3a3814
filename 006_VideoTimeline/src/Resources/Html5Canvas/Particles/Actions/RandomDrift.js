// Adds a random drift to the velocity.
function RandomDrift(driftX, driftY) {
    RandomDrift.baseConstructor.call(this);
    this.driftX = driftX || 0;
    this.driftY = driftY || 0;
}

KevLinDev.extend(RandomDrift, ParticleAction);

RandomDrift.prototype.update = function (emitter, p, dt) {
    p.velocityX += (Math.random() - 0.5) * this.driftX * dt;
    p.velocityY += (Math.random() - 0.5) * this.driftY * dt;
};
