// Base of the shape events. Each frame the animator item resets its shapes and applies, in order
// of delay, every event that has started: apply(position, time, item) with the eased position
// 0..1 and the item's local time in milliseconds.
function EventBase() {
    this._layer = null;
    this._shape = null;
    this.delay = 0;
    this.duration = 0;
    this.easing = Easing.linear;
    this.applyBeforeStart = false;
}

// Raw progress 0..1 at local time t, or -1 before the event starts.
EventBase.prototype.progress = function (t) {
    if (t < this.delay)
        return this.applyBeforeStart ? 0 : -1;
    if (this.duration <= 0)
        return 1;
    return Globals.clamp((t - this.delay) / this.duration, 0, 1);
};

EventBase.prototype.apply = function (pos, t, item) {
};

// Undoes what apply changed outside the shape's per-frame state.
EventBase.prototype.restore = function () {
};

// The shape's current reference point: its centre, or the centre of the named guide shape.
EventBase.prototype.refPoint = function (item, guideName) {
    var ret = guideName ? item.cad.findShapeByName(guideName) : null;
    return ret ? ret.shape.center() : this._shape.center();
};

// The points of a named path shape as they are now.
EventBase.prototype.pathPoints = function (item, name) {
    var ret = item.cad.findShapeByName(name), out = [];
    if (ret) {
        var m = ret.shape.fullMatrix(), p = ret.shape.v.points;
        for (var i = 0; i < p.length; i++)
            out.push(m.apply(p[i].x, p[i].y));
    }
    return out;
};
