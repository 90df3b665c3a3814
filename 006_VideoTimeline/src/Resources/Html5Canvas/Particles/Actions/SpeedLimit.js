// Caps the speed at limit, or keeps it above limit when isMinimum.
function SpeedLimit(limit, isMinimum) {
    SpeedLimit.baseConstructor.call(this);
    this.limit = limit || 0;
    this.isMinimum = !!isMinimum;
}

KevLinDev.extend(SpeedLimit, ParticleAction);

SpeedLimit.prototype.update = function (emitter, p, dt) {
    var s = Math.sqrt(p.velocityX * p.velocityX + p.velocityY * p.velocityY);
    if (s > 0 && (this.isMinimum ? s < this.limit : s > this.limit)) {
        p.velocityX *= this.limit / s;
        p.velocityY *= this.limit / s;
    }
};
