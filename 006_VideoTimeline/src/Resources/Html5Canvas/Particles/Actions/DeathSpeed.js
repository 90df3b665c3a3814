// Kills particles faster than speed, or slower when isMinimum.
function DeathSpeed(speed, isMinimum) {
    DeathSpeed.baseConstructor.call(this);
    this.speed = speed || 0;
    this.isMinimum = !!isMinimum;
}

KevLinDev.extend(DeathSpeed, ParticleAction);

DeathSpeed.prototype.update = function (emitter, p, dt) {
    var s = Math.sqrt(p.velocityX * p.velocityX + p.velocityY * p.velocityY);
    if (this.isMinimum ? s < this.speed : s > this.speed)
        p.isDead = true;
};
