// Steers particles towards the middle of their neighbours within maxDistance.
function ApproachNeighbours(maxDistance, acceleration) {
    ApproachNeighbours.baseConstructor.call(this);
    this.maxDistance = maxDistance || 0;
    this.acceleration = acceleration || 0;
}

KevLinDev.extend(ApproachNeighbours, ParticleAction);

ApproachNeighbours.prototype.update = function (emitter, p, dt) {
    var sx = 0, sy = 0;
    this.eachNeighbour(emitter, p, this.maxDistance, function (o, dx, dy) { sx += dx; sy += dy; });
    var d = Math.sqrt(sx * sx + sy * sy);
    if (d > 0) {
        p.velocityX += sx / d * this.acceleration * dt;
        p.velocityY += sy / d * this.acceleration * dt;
    }
};
