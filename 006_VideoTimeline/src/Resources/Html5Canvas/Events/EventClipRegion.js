// Shows the shape only inside the outline of another shape.
function EventClipRegion() {
    EventClipRegion.baseConstructor.call(this);
    this.clippingShapeName = '';
}

KevLinDev.extend(EventClipRegion, EventBase);

EventClipRegion.prototype.apply = function (pos, t, item) {
    var ret = item.cad.findShapeByName(this.clippingShapeName);
    if (ret)
        this._shape.clipShape = ret.shape;
};
