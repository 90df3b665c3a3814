// Fades a layer out; it is hidden once the event ends.
function EventHideLayer() {
    EventHideLayer.baseConstructor.call(this);
    this.hideLayerName = '';
}

KevLinDev.extend(EventHideLayer, EventBase);

EventHideLayer.prototype.apply = function (pos, t, item) {
    var l = item.cad.findLayerByName(this.hideLayerName);
    if (l) {
        l.shown = pos < 1;
        l.alpha = 1 - pos;
    }
};
