// A drawing with layers of shapes that play their events.
function AnimatorTrackItem() {
    AnimatorTrackItem.baseConstructor.call(this);
    this.cad = new Cad();
    this.view = null;
    this._events = null;
}

KevLinDev.extend(AnimatorTrackItem, BaseTrackItem);

// All events of all shapes, in order of delay (stable).
AnimatorTrackItem.prototype.events = function () {
    if (this._events === null) {
        var list = [], i, j, k, n = 0;
        for (i = 0; i < this.cad.layers.length; i++) {
            var l = this.cad.layers[i];
            for (j = 0; j < l.shapes.length; j++) {
                for (k = 0; k < l.shapes[j].events.length; k++)
                    list.push({ evt: l.shapes[j].events[k], n: n++ });
            }
        }
        list.sort(function (a, b) { return a.evt.delay - b.evt.delay || a.n - b.n; });
        this._events = list.map(function (e) { return e.evt; });
    }
    return this._events;
};

// Puts every shape in its state at local time t.
AnimatorTrackItem.prototype.evaluate = function (t) {
    var evts = this.events(), i, j;
    for (i = evts.length - 1; i >= 0; i--)
        evts[i].restore();
    for (i = 0; i < this.cad.layers.length; i++) {
        var l = this.cad.layers[i];
        l.shown = l.visible;
        l.alpha = 1;
        for (j = 0; j < l.shapes.length; j++)
            l.shapes[j].reset();
    }
    this.view = null;
    for (i = 0; i < evts.length; i++) {
        var p = evts[i].progress(t);
        if (p >= 0)
            evts[i].apply(evts[i].easing(p), t, this);
    }
};

AnimatorTrackItem.prototype.draw = function (ctx, source, t) {
    var lt = t - this.trackStart, g = source.grapher, i, j, k;
    this.source = source;
    this.evaluate(lt);
    if (this.view) {
        g = new Grapher();
        g.screenDpiX = source.grapher.screenDpiX;
        g.screenDpiY = source.grapher.screenDpiY;
        g.setWindow(this.view.xmin, this.view.xmax, this.view.ymin, this.view.ymax, source.canvas.width, source.canvas.height);
    }
    var layers = this.cad.layers;
    for (i = 0; i < layers.length; i++) {
        var l = layers[i];
        if (!l.shown || l.alpha <= 0)
            continue;
        ctx.save();
        ctx.globalAlpha = l.alpha;
        for (j = 0; j < layers.length; j++) {
            for (k = 0; k < layers[j].shapes.length; k++) {
                var s = layers[j].shapes[k];
                if ((s.drawLayer || layers[j]) === l)
                    s.draw(ctx, g, lt);
            }
        }
        ctx.restore();
    }
    var evts = this.events();
    for (i = 0; i < evts.length; i++) {
        if (evts[i].draw)
            evts[i].draw(ctx, g, this, lt);
    }
};

AnimatorTrackItem.prototype.eachText = function (f) {
    for (var i = 0; i < this.cad.layers.length; i++) {
        for (var j = 0; j < this.cad.layers[i].shapes.length; j++) {
            var s = this.cad.layers[i].shapes[j];
            if (s instanceof TextShape)
                f(s);
            else if (s.textShape)
                f(s.textShape);
        }
    }
};
