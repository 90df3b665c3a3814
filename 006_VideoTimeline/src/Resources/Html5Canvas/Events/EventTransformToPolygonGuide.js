// Moves and scales the shape onto the box of a polygon guide.
function EventTransformToPolygonGuide() {
    EventTransformToPolygonGuide.baseConstructor.call(this);
    this.polygonGuide = '';
}

KevLinDev.extend(EventTransformToPolygonGuide, EventBase);

EventTransformToPolygonGuide.prototype.apply = function (pos, t, item) {
    var ret = item.cad.findShapeByName(this.polygonGuide);
    if (!ret)
        return;
    var gb = ret.shape.currentBounds(), cb = this._shape.currentBounds(), c = cb.center(), gc = gb.center();
    if (cb.width() > 0 && cb.height() > 0)
        this._shape.transform(MatrixReal.scale(1 + (gb.width() / cb.width() - 1) * pos, 1 + (gb.height() / cb.height() - 1) * pos, c));
    this._shape.transform(MatrixReal.translate((gc.x - c.x) * pos, (gc.y - c.y) * pos));
};
