// Moves the shape's centre along a path shape.
function EventAnimate() {
    EventAnimate.baseConstructor.call(this);
    this.animationType = AnimationType.normal;
    this.animationPath = '';
    this.autoShowObject = false;
    this.followPathAngle = false;
    this.reverse = false;
}

KevLinDev.extend(EventAnimate, EventBase);

// The path points for this animation type, from the shape's centre c.
EventAnimate.prototype.buildPath = function (item, c) {
    var pts = this.pathPoints(item, this.animationPath);
    if (this.reverse)
        pts.reverse();
    if (this.animationType === AnimationType.flyFromObjectPosition || this.animationType === AnimationType.useObjectAsFirstAnimatePoint)
        pts.unshift(c);
    else if (this.animationType === AnimationType.flyToObjectPosition)
        pts.push(c);
    return pts;
};

EventAnimate.prototype.apply = function (pos, t, item) {
    var c = this._shape.center(), pts = this.buildPath(item, c);
    if (this.autoShowObject)
        this._shape.shown = true;
    if (pts.length === 0)
        return;
    var at = Globals.pointAlong(pts, pos);
    this._shape.transform(MatrixReal.translate(at.pt.x - c.x, at.pt.y - c.y));
    if (this.followPathAngle)
        this._shape.transform(MatrixReal.rotate(at.angle, at.pt));
};
