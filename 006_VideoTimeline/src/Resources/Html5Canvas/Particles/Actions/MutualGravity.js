// Particles within maxDistance pull each other.
function MutualGravity(power, maxDistance, epsilon) {
    MutualGravity.baseConstructor.call(this);
    this.power = (power || 0) * 10000;
    this.maxDistance = maxDistance || 0;
    this.epsilonSq = (epsilon || 1) * (epsilon || 1);
}

KevLinDev.extend(MutualGravity, ParticleAction);

MutualGravity.prototype.update = function (emitter, p, dt) {
    var self = this;
    this.eachNeighbour(emitter, p, this.maxDistance, function (o, dx, dy, d) {
        if (d === 0)
            return;
        var f = self.power * o.mass * dt / (Math.max(d * d, self.epsilonSq) * d);
        p.velocityX += dx * f;
        p.velocityY += dy * f;
    });
};
