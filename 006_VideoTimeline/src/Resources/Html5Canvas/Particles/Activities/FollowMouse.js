// The emitter follows the mouse, or the animation path that stands for it.
function FollowMouse() {
    FollowMouse.baseConstructor.call(this);
}

KevLinDev.extend(FollowMouse, Activity);

FollowMouse.prototype.update = function (emitter, dt) {
    var m = Flint.mousePoint();
    emitter.x = m.x;
    emitter.y = m.y;
};
