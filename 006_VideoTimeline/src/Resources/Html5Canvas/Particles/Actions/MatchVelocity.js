// Brings each particle's velocity towards the mean of its neighbours.
function MatchVelocity(maxDistance, acceleration) {
    MatchVelocity.baseConstructor.call(this);
    this.maxDistance = maxDistance || 0;
    this.acceleration = acceleration || 0;
}

KevLinDev.extend(MatchVelocity, ParticleAction);

MatchVelocity.prototype.update = function (emitter, p, dt) {
    var vx = 0, vy = 0, n = 0;
    this.eachNeighbour(emitter, p, this.maxDistance, function (o) { vx += o.velocityX; vy += o.velocityY; n++; });
    if (n > 0) {
        var dx = vx / n - p.velocityX, dy = vy / n - p.velocityY, d = Math.sqrt(dx * dx + dy * dy), step = this.acceleration * dt;
        if (d > 0) {
            var f = Math.min(1, step / d);
            p.velocityX += dx * f;
            p.velocityY += dy * f;
        }
    }
};
