// A burst of sparks from the shape's centre during the event; each particle's place is worked out
// from the time, so seeking gives the same picture.
function EventParticles() {
    EventParticles.baseConstructor.call(this);
    this.name = '';
    this.count = 60;
    this._t = -1;
}

KevLinDev.extend(EventParticles, EventBase);

EventParticles.prototype.apply = function (pos, t, item) {
    this._t = t - this.delay;
    this._c = this._shape.center();
};

EventParticles.prototype.restore = function () {
    this._t = -1;
};

EventParticles.prototype.draw = function (ctx, g, item) {
    if (this._t < 0 || (this.duration > 0 && this._t > this.duration))
        return;
    var s = this._t / 1000, size = Math.max(2, 3 * g.yScale);
    ctx.save();
    g.matrix().setTo(ctx);
    for (var i = 0; i < this.count; i++) {
        var life = 0.6 + ((i * 7919) % 100) / 100, age = s % life, a = i * 2.399963, v = 60 + ((i * 104729) % 120);
        ctx.globalAlpha = 1 - age / life;
        ctx.fillStyle = 'hsl(' + ((i * 37) % 360) + ',100%,60%)';
        ctx.beginPath();
        ctx.arc(this._c.x + Math.cos(a) * v * age, this._c.y + Math.sin(a) * v * age - 80 * age * age, size / g.yScale, 0, Math.PI * 2);
        ctx.fill();
    }
    ctx.restore();
};

// Base of the events that run a particle emitter (in canvas pixels) while they last. The emitter
// is built by beforeStart() when the event starts, or again when the time goes back.
function EventFlintParticles() {
    EventFlintParticles.baseConstructor.call(this);
    this.renderer = new Renderer();
    this.images = this.renderer.images;
    this.emitter = null;
    this.mousePath = [];
    this.mousePathLen = 0;
    this.animationPath = '';
    this.runAheadTime = 0;
    this.colorInit1 = Flint.rgbaToColor(255, 255, 255, 255);
    this.colorInit2 = Flint.rgbaToColor(255, 255, 255, 255);
    this._last = -1;
    this._active = false;
}

KevLinDev.extend(EventFlintParticles, EventBase);

EventFlintParticles.prototype.beforeStart = function () {
};

// The centre of a named guide shape (or of the event's shape) in canvas pixels.
EventFlintParticles.prototype.guideCenter = function (name) {
    var ret = name ? this.animatorTrackItem.cad.findShapeByName(name) : null;
    return this.grapher.realToPoint(ret ? ret.shape.center() : this._shape.center());
};

// The box of a named guide shape in canvas pixels, or null.
EventFlintParticles.prototype.guideRect = function (name) {
    var ret = name ? this.animatorTrackItem.cad.findShapeByName(name) : null;
    if (!ret)
        return null;
    var b = ret.shape.currentBounds(), p0 = this.grapher.realToPoint(new Point(b.xmin, b.ymax)), p1 = this.grapher.realToPoint(new Point(b.xmax, b.ymin));
    return new RectangleZone(p0.x, p0.y, p1.x, p1.y);
};

EventFlintParticles.prototype.apply = function (pos, t, item) {
    var lt = t - this.delay;
    if (this.emitter === null || lt < this._last) {
        this.animatorTrackItem = item;
        this.tracksSource = item.source;
        this.grapher = item.source.grapher;
        this.emitter = new Emitter();
        this.emitter.canvas = item.source.canvas;
        this.mousePath = [];
        this.beforeStart();
        this.emitter.start();
        if (this.runAheadTime > 0)
            this.emitter.runAhead(this.runAheadTime, 30);
        this._last = 0;
    }
    this._active = this.duration <= 0 || lt <= this.duration;
    if (!this._active)
        return;
    if (this.mousePath.length > 0)
        Flint.mouseOverride = this.grapher.realToPoint(Globals.pointAlong(this.mousePath, this.duration > 0 ? lt / this.duration : 1).pt);
    for (var dt = (lt - this._last) / 1000; dt > 0; dt -= 0.05)
        this.emitter.update(Math.min(dt, 0.05));
    Flint.mouseOverride = null;
    this._last = lt;
};

EventFlintParticles.prototype.restore = function () {
    this._active = false;
};

EventFlintParticles.prototype.draw = function (ctx, g, item, t) {
    if (this._active && this.emitter)
        this.renderer.draw(ctx, this.emitter.particles);
};
