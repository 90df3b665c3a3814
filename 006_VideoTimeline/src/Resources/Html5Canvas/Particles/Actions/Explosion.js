// A shock wave from (x, y) growing at expansionRate pixels a second; particles within depth of the
// wave front are pushed outwards.
function Explosion(power, x, y, expansionRate, depth, epsilon) {
    Explosion.baseConstructor.call(this);
    this.power = (power || 0) * 100000;
    this.x = x || 0;
    this.y = y || 0;
    this.expansionRate = expansionRate || 300;
    this.depth = (depth || 10) / 2;
    this.epsilon = epsilon || 1;
    this.radius = 0;
}

KevLinDev.extend(Explosion, ParticleAction);

Explosion.prototype.frameUpdate = function (emitter, dt) {
    this.radius += this.expansionRate * dt;
};

Explosion.prototype.update = function (emitter, p, dt) {
    var dx = p.x - this.x, dy = p.y - this.y, d = Math.sqrt(dx * dx + dy * dy);
    if (d === 0) {
        dx = 0.1; dy = 0.1; d = 0.14;
    }
    var off = Math.abs(d - this.radius);
    if (off > this.depth)
        return;
    var f = (1 - off / this.depth) * this.power * dt / (p.mass * Math.max(d, this.epsilon) * Math.max(d, this.epsilon));
    p.velocityX += dx / d * f;
    p.velocityY += dy / d * f;
};
