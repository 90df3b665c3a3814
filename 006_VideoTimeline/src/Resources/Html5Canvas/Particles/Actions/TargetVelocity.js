// Moves the velocity towards a target at rate (fraction a second).
function TargetVelocity(targetVelocityX, targetVelocityY, rate) {
    TargetVelocity.baseConstructor.call(this);
    this.tx = targetVelocityX || 0;
    this.ty = targetVelocityY || 0;
    this.rate = rate === undefined ? 0.1 : rate;
}

KevLinDev.extend(TargetVelocity, ParticleAction);

TargetVelocity.prototype.update = function (emitter, p, dt) {
    var f = Math.min(1, this.rate * dt);
    p.velocityX += (this.tx - p.velocityX) * f;
    p.velocityY += (this.ty - p.velocityY) * f;
};
