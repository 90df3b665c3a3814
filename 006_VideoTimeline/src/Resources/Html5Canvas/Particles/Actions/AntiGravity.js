// Pushes particles away from a point, weaker with the square of the distance.
function AntiGravity(power, x, y, epsilon) {
    AntiGravity.baseConstructor.call(this);
    this.power = (power || 0) * 10000;
    this.x = x || 0;
    this.y = y || 0;
    this.epsilonSq = (epsilon || 1) * (epsilon || 1);
}

KevLinDev.extend(AntiGravity, ParticleAction);

AntiGravity.prototype.sign = 1;

AntiGravity.prototype.update = function (emitter, p, dt) {
    var dx = p.x - this.x, dy = p.y - this.y, dSq = dx * dx + dy * dy;
    if (dSq === 0)
        return;
    var d = Math.sqrt(dSq);
    dSq = Math.max(dSq, this.epsilonSq);
    var f = this.sign * this.power * dt / (dSq * d);
    p.velocityX += dx * f;
    p.velocityY += dy * f;
};
