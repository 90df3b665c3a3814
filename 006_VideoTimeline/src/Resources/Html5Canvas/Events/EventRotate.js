// Turns the shape by rotationAngle degrees about its reference point.
function EventRotate() {
    EventRotate.baseConstructor.call(this);
    this.rotationAngle = 0;
    this.areaGuideShapeName = '';
}

KevLinDev.extend(EventRotate, EventBase);

EventRotate.prototype.apply = function (pos, t, item) {
    this._shape.transform(MatrixReal.rotate(this.rotationAngle * pos * Math.PI / 180, this.refPoint(item, this.areaGuideShapeName)));
};
