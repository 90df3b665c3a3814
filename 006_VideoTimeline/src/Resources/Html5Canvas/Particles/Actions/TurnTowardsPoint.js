// Turns the motion towards a point.
function TurnTowardsPoint(x, y, power) {
    TurnTowardsPoint.baseConstructor.call(this);
    this.x = x || 0;
    this.y = y || 0;
    this.power = power || 0;
}

KevLinDev.extend(TurnTowardsPoint, ParticleAction);

TurnTowardsPoint.prototype.update = function (emitter, p, dt) {
    this.turnTowards(p, this.x, this.y, this.power, dt);
};
