// A camera over the whole drawing: starts on one shape, then moves to each shape of the sequence
// in transitionDuration milliseconds and stays keepDuration milliseconds.
var SequenceTargetZoom = { fit: 0, fitWidth: 1, fitHeight: 2 };

function SequenceItem() {
    this.effect = SequenceTargetZoom.fit;
    this.shapeName = '';
    this.transitionDuration = 0;
    this.keepDuration = 0;
}

function EventZoomSequence() {
    EventZoomSequence.baseConstructor.call(this);
    this.initialZoomShapeName = '';
    this.sequence = [];
}

KevLinDev.extend(EventZoomSequence, EventBase);

// The view box for a shape and an effect, with the canvas proportions.
EventZoomSequence.prototype.viewOf = function (item, name, effect, ratio) {
    var ret = item.cad.findShapeByName(name);
    if (!ret)
        return null;
    var b = ret.shape.currentBounds(), c = b.center(), w = b.width(), h = b.height();
    if (effect === SequenceTargetZoom.fitWidth)
        h = w / ratio;
    else if (effect === SequenceTargetZoom.fitHeight)
        w = h * ratio;
    return new Bounds(c.x - w / 2, c.y - h / 2, c.x + w / 2, c.y + h / 2);
};

EventZoomSequence.prototype.apply = function (pos, t, item) {
    var ratio = item.source.canvas.width / Math.max(1, item.source.canvas.height);
    var cur = this.viewOf(item, this.initialZoomShapeName, SequenceTargetZoom.fit, ratio), local = t - this.delay;
    for (var i = 0; i < this.sequence.length; i++) {
        var it = this.sequence[i], next = this.viewOf(item, it.shapeName, it.effect, ratio);
        if (!next)
            continue;
        if (!cur || local >= it.transitionDuration) {
            cur = next;
            local -= it.transitionDuration;
        } else {
            var f = this.easing(Globals.clamp(local / Math.max(1, it.transitionDuration), 0, 1));
            cur = new Bounds(cur.xmin + (next.xmin - cur.xmin) * f, cur.ymin + (next.ymin - cur.ymin) * f, cur.xmax + (next.xmax - cur.xmax) * f, cur.ymax + (next.ymax - cur.ymax) * f);
            local = -1;
            break;
        }
        local -= it.keepDuration;
        if (local < 0)
            break;
    }
    if (cur)
        item.view = cur;
};
