// Draws the shape in another layer from the start of the event.
function EventMoveTolayer() {
    EventMoveTolayer.baseConstructor.call(this);
    this.targetLayerName = '';
}

KevLinDev.extend(EventMoveTolayer, EventBase);

EventMoveTolayer.prototype.apply = function (pos, t, item) {
    var l = item.cad.findLayerByName(this.targetLayerName);
    if (l)
        this._shape.drawLayer = l;
};
