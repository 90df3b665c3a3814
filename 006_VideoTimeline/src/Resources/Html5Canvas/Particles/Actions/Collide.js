// Particles bounce off each other; radius is added to each particle's collision radius.
function Collide(radius, bounce) {
    Collide.baseConstructor.call(this);
    this.radius = radius || 1;
    this.bounce = bounce === undefined ? 1 : bounce;
}

KevLinDev.extend(Collide, ParticleAction);

Collide.prototype.update = function (emitter, p, dt) {
    var self = this;
    this.eachNeighbour(emitter, p, 2 * this.radius + 2 * p.collisionRadius, function (o, dx, dy, d) {
        if (d === 0)
            return;
        var nx = dx / d, ny = dy / d, rel = (p.velocityX - o.velocityX) * nx + (p.velocityY - o.velocityY) * ny;
        if (rel <= 0)
            return;
        var imp = rel * (1 + self.bounce) / (p.mass + o.mass);
        p.velocityX -= imp * o.mass * nx;
        p.velocityY -= imp * o.mass * ny;
        o.velocityX += imp * p.mass * nx;
        o.velocityY += imp * p.mass * ny;
    });
};
