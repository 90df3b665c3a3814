// Pulls particles towards the mouse (or the path standing for it).
function MouseGravity(power, epsilon) {
    MouseGravity.baseConstructor.call(this, power, 0, 0, epsilon);
}

KevLinDev.extend(MouseGravity, AntiGravity);

MouseGravity.prototype.sign = -1;

MouseGravity.prototype.update = function (emitter, p, dt) {
    var m = Flint.mousePoint();
    this.x = m.x;
    this.y = m.y;
    AntiGravity.prototype.update.call(this, emitter, p, dt);
};
