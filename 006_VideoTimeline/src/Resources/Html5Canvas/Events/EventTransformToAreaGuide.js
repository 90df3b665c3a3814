// Moves, scales and turns the shape onto an area guide, straight or along a path.
function EventTransformToAreaGuide() {
    EventTransformToAreaGuide.baseConstructor.call(this);
    this.areaGuide = '';
    this.applyMove = true;
    this.applyScale = true;
    this.applyRotate = false;
    this.followPath = false;
    this.animationType = AnimationType.normal;
    this.animationPath = '';
}

KevLinDev.extend(EventTransformToAreaGuide, EventBase);

EventTransformToAreaGuide.prototype.apply = function (pos, t, item) {
    var ret = item.cad.findShapeByName(this.areaGuide);
    if (!ret)
        return;
    var gb = ret.shape.currentBounds(), cb = this._shape.currentBounds(), c = cb.center(), gc = gb.center(), s = this._shape;
    if (this.applyScale && cb.width() > 0 && cb.height() > 0)
        s.transform(MatrixReal.scale(1 + (gb.width() / cb.width() - 1) * pos, 1 + (gb.height() / cb.height() - 1) * pos, c));
    if (this.applyRotate)
        s.transform(MatrixReal.rotate((ret.shape.rotationAngle || 0) * pos, c));
    if (this.applyMove) {
        var to = new Point(c.x + (gc.x - c.x) * pos, c.y + (gc.y - c.y) * pos);
        if (this.followPath && this.animationPath) {
            var pts = this.pathPoints(item, this.animationPath);
            if (pts.length > 0) {
                pts.unshift(c);
                pts.push(gc);
                to = Globals.pointAlong(pts, pos).pt;
            }
        }
        s.transform(MatrixReal.translate(to.x - c.x, to.y - c.y));
    }
};
