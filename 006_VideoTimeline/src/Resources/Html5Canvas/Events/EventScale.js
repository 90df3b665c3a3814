// Scales the shape from scaleFrom to scaleTo percent about its reference point.
function EventScale() {
    EventScale.baseConstructor.call(this);
    this.scaleAxis = ScaleAxis.both;
    this.scaleFrom = 100;
    this.scaleTo = 100;
    this.areaGuideShapeName = '';
}

KevLinDev.extend(EventScale, EventBase);

EventScale.prototype.apply = function (pos, t, item) {
    var s = (this.scaleFrom + (this.scaleTo - this.scaleFrom) * pos) / 100;
    this._shape.transform(MatrixReal.scale(this.scaleAxis === ScaleAxis.y ? 1 : s, this.scaleAxis === ScaleAxis.x ? 1 : s, this.refPoint(item, this.areaGuideShapeName)));
};
