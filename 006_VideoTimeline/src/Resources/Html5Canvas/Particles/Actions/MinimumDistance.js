// Pushes particles apart when nearer than minimum.
function MinimumDistance(minimum, acceleration) {
    MinimumDistance.baseConstructor.call(this);
    this.minimum = minimum || 0;
    this.acceleration = acceleration || 0;
}

KevLinDev.extend(MinimumDistance, ParticleAction);

MinimumDistance.prototype.update = function (emitter, p, dt) {
    var sx = 0, sy = 0;
    this.eachNeighbour(emitter, p, this.minimum, function (o, dx, dy, d) { if (d > 0) { sx -= dx / d; sy -= dy / d; } });
    var d = Math.sqrt(sx * sx + sy * sy);
    if (d > 0) {
        p.velocityX += sx / d * this.acceleration * dt;
        p.velocityY += sy / d * this.acceleration * dt;
    }
};
