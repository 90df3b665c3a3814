// Moves the angular velocity towards a target at rate (fraction a second).
function TargetRotateVelocity(targetVelocity, rate) {
    TargetRotateVelocity.baseConstructor.call(this);
    this.target = targetVelocity || 0;
    this.rate = rate === undefined ? 0.1 : rate;
}

KevLinDev.extend(TargetRotateVelocity, ParticleAction);

TargetRotateVelocity.prototype.update = function (emitter, p, dt) {
    p.angVelocity += (this.target - p.angVelocity) * Math.min(1, this.rate * dt);
};
