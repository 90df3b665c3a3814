// Fades the shape out; it is hidden once the event ends.
function EventHide() {
    EventHide.baseConstructor.call(this);
}

KevLinDev.extend(EventHide, EventBase);

EventHide.prototype.apply = function (pos, t, item) {
    this._shape.shown = pos < 1;
    this._shape.alpha = Math.min(this._shape.alpha, 1 - pos);
};
