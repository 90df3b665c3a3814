// Makes a layer visible and fades it in.
function EventShowLayer() {
    EventShowLayer.baseConstructor.call(this);
    this.showLayerName = '';
}

KevLinDev.extend(EventShowLayer, EventBase);

EventShowLayer.prototype.apply = function (pos, t, item) {
    var l = item.cad.findLayerByName(this.showLayerName);
    if (l) {
        l.shown = true;
        l.alpha = pos;
    }
};
