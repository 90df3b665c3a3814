// Moves the shape by (x, y), or its reference point to (x, y) in absolute mode.
function EventMove() {
    EventMove.baseConstructor.call(this);
    this.x = 0;
    this.y = 0;
    this.positionMode = PositionMode.relative;
    this.areaGuideShapeName = '';
}

KevLinDev.extend(EventMove, EventBase);

EventMove.prototype.apply = function (pos, t, item) {
    var dx = this.x, dy = this.y;
    if (this.positionMode === PositionMode.absolute) {
        var c = this.refPoint(item, this.areaGuideShapeName);
        dx = this.x - c.x;
        dy = this.y - c.y;
    }
    this._shape.transform(MatrixReal.translate(dx * pos, dy * pos));
};
