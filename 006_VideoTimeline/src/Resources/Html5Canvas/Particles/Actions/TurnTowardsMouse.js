// Turns the motion towards the mouse (or the path standing for it).
function TurnTowardsMouse(power) {
    TurnTowardsMouse.baseConstructor.call(this);
    this.power = power || 0;
}

KevLinDev.extend(TurnTowardsMouse, ParticleAction);

TurnTowardsMouse.prototype.update = function (emitter, p, dt) {
    var m = Flint.mousePoint();
    this.turnTowards(p, m.x, m.y, this.power, dt);
};
