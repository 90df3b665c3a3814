// Moves the scale towards a target at rate (fraction a second).
function TargetScale(targetScale, rate) {
    TargetScale.baseConstructor.call(this);
    this.target = targetScale === undefined ? 1 : targetScale;
    this.rate = rate === undefined ? 0.1 : rate;
}

KevLinDev.extend(TargetScale, ParticleAction);

TargetScale.prototype.update = function (emitter, p, dt) {
    p.scale += (this.target - p.scale) * Math.min(1, this.rate * dt);
};
