// Sets a property of the shape (a dotted path such as BrushStyle.Color); numbers and rgba colours
// move from the old value to the new one over the duration, other values are set at once.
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

// Enumerated properties: their value is set at once, by number or by name.
EventChangeProperty.enums = {
    style: [FillStyle, LineStyle, GradientStyle], outlineEffect: [OutlineEffect], alignment: [StringAlignment],
    lineAlignment: [StringAlignment], arcStyle: [ArcStyle], lineCap: [LineCap], lineJoin: [LineJoin]
};

// The colour 'rgba(r,g,b,a)' as numbers, or null.
EventChangeProperty.rgba = function (v) {
    var m = /^\s*rgba?\(([^)]*)\)\s*$/.exec(String(v));
    if (!m)
        return null;
    var p = m[1].split(',').map(Number);
    return [p[0], p[1], p[2], p.length > 3 ? p[3] : 1];
};

EventChangeProperty.prototype.apply = function (pos, t, item) {
    var tg = this.target();
    if (!tg)
        return;
    if (this._saved === null)
        this._saved = { obj: tg.obj, key: tg.key, value: tg.obj[tg.key] };
    var v = this.propertyValue, old = this._saved.value, enums = EventChangeProperty.enums[tg.key], c1, c2, i;
    if (v === 'true' || v === 'false' || v === 'True' || v === 'False')
        v = v.toLowerCase() === 'true';
    else if (enums) {
        if (isNaN(Number(v))) {
            var name = v.charAt(0).toLowerCase() + v.substr(1);
            for (i = 0; i < enums.length; i++) {
                if (enums[i][name] !== undefined) {
                    v = enums[i][name];
                    break;
                }
            }
        } else
            v = Number(v);
    } else if (v !== '' && !isNaN(Number(v)))
        v = typeof old === 'number' ? old + (Number(v) - old) * pos : Number(v);
    else if ((c1 = EventChangeProperty.rgba(old)) && (c2 = EventChangeProperty.rgba(v))) {
        for (i = 0; i < 4; i++)
            c2[i] = c1[i] + (c2[i] - c1[i]) * pos;
        v = 'rgba(' + Math.round(c2[0]) + ',' + Math.round(c2[1]) + ',' + Math.round(c2[2]) + ',' + c2[3] + ')';
    }
    tg.obj[tg.key] = v;
};

EventChangeProperty.prototype.restore = function () {
    if (this._saved !== null)
        this._saved.obj[this._saved.key] = this._saved.value;
    this._saved = null;
};
