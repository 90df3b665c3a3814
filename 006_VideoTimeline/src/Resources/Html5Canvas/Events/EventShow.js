// Makes the shape visible and fades it in.
function EventShow() {
    EventShow.baseConstructor.call(this);
}

KevLinDev.extend(EventShow, EventBase);

EventShow.prototype.apply = function (pos, t, item) {
    this._shape.shown = true;
    this._shape.alpha = pos * this._shape.opacity;
};
