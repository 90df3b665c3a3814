// Brings each particle's angular velocity towards the mean of its neighbours.
function MatchRotateVelocity(maxDistance, acceleration) {
    MatchRotateVelocity.baseConstructor.call(this);
    this.maxDistance = maxDistance || 0;
    this.acceleration = acceleration || 0;
}

KevLinDev.extend(MatchRotateVelocity, ParticleAction);

MatchRotateVelocity.prototype.update = function (emitter, p, dt) {
    var sum = 0, n = 0;
    this.eachNeighbour(emitter, p, this.maxDistance, function (o) { sum += o.angVelocity; n++; });
    if (n > 0) {
        var diff = sum / n - p.angVelocity, step = this.acceleration * dt;
        p.angVelocity += Math.abs(diff) < step ? diff : (diff > 0 ? step : -step);
    }
};
