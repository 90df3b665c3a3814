// Pushes particles away from the mouse (or the path standing for it).
function MouseAntiGravity(power, epsilon) {
    MouseAntiGravity.baseConstructor.call(this, power, 0, 0, epsilon);
}

KevLinDev.extend(MouseAntiGravity, AntiGravity);

MouseAntiGravity.prototype.update = function (emitter, p, dt) {
    var m = Flint.mousePoint();
    this.x = m.x;
    this.y = m.y;
    AntiGravity.prototype.update.call(this, emitter, p, dt);
};
