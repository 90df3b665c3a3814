// Turns the motion away from the mouse (or the path standing for it).
function TurnAwayFromMouse(power) {
    TurnAwayFromMouse.baseConstructor.call(this);
    this.power = power || 0;
}

KevLinDev.extend(TurnAwayFromMouse, ParticleAction);

TurnAwayFromMouse.prototype.update = function (emitter, p, dt) {
    var m = Flint.mousePoint();
    this.turnTowards(p, 2 * p.x - m.x, 2 * p.y - m.y, this.power, dt);
};
