// Sets a property of the shape (a dotted path such as BrushStyle.Color); numbers move from the old
// value to the new one over the duration.
function EventChangeProperty() {
    EventChangeProperty.baseConstructor.call(this);
    this.propertyName = '';
    this.propertyValue = '';
    this._saved = null;
}

KevLinDev.extend(EventChangeProperty, EventBase);

EventChangeProperty.prototype.target = function () {
    var names = this.propertyName.split('.'), o = this._shape;
    for (var i = 0; i < names.length; i++)
        names[i] = names[i].charAt(0).toLowerCase() + names[i].substr(1);
    if (names[0] === 'opacity')
        names[0] = 'alpha';
    else if (names[0] === 'visible')
        names[0] = 'shown';
    for (i = 0; i < names.length - 1 && o; i++)
        o = o[names[i]];
    return o ? { obj: o, key: names[names.length - 1] } : null;
};

EventChangeProperty.prototype.apply = function (pos, t, item) {
    var tg = this.target();
    if (!tg)
        return;
    var v = this.propertyValue, old = tg.obj[tg.key];
    if (this._saved === null)
        this._saved = { obj: tg.obj, key: tg.key, value: old };
    if (v === 'true' || v === 'false')
        v = v === 'true';
    else if (v !== '' && !isNaN(Number(v))) {
        v = Number(v);
        if (typeof this._saved.value === 'number')
            v = this._saved.value + (v - this._saved.value) * pos;
    }
    tg.obj[tg.key] = v;
};

EventChangeProperty.prototype.restore = function () {
    if (this._saved !== null)
        this._saved.obj[this._saved.key] = this._saved.value;
    this._saved = null;
};
