// Base of the particle actions: update(emitter, particle, seconds) each step; higher priority runs first.
function ParticleAction() {
    this.priority = 0;
}

ParticleAction.prototype.update = function (emitter, p, dt) {
};

// Calls f(other, dx, dy, distance) for every other particle within maxDistance.
ParticleAction.prototype.eachNeighbour = function (emitter, p, maxDistance, f) {
    var ps = emitter.particles;
    for (var i = 0; i < ps.length; i++) {
        var o = ps[i];
        if (o === p || o.isDead)
            continue;
        var dx = o.x - p.x, dy = o.y - p.y, d = Math.sqrt(dx * dx + dy * dy);
        if (d < maxDistance)
            f(o, dx, dy, d);
    }
};

// Turns the velocity towards (tx, ty) by power, keeping the speed.
ParticleAction.prototype.turnTowards = function (p, tx, ty, power, dt) {
    var speed = Math.sqrt(p.velocityX * p.velocityX + p.velocityY * p.velocityY);
    if (speed === 0)
        return;
    var dx = tx - p.x, dy = ty - p.y, d = Math.sqrt(dx * dx + dy * dy);
    if (d === 0)
        return;
    var vx = p.velocityX + dx / d * power * dt, vy = p.velocityY + dy / d * power * dt, n = Math.sqrt(vx * vx + vy * vy) || 1;
    p.velocityX = vx / n * speed;
    p.velocityY = vy / n * speed;
};
