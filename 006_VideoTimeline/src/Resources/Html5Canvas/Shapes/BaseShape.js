// Base of every drawable shape. Geometry is kept as written; the events of a frame gather in the
// matrix m (real coordinates), which reset() clears before each frame.
function BaseShape() {
    this.name = '';
    this.visible = true;
    this.opacity = 1;
    this.rotationAngle = 0;
    this.outlineEffect = OutlineEffect.none;
    this.compOp = 'source-over';
    this.dropShadow = new TextDropShadow();
    this.glow = new TextGlow();
    this.penStyle = new PenStyle();
    this.brushStyle = new BrushStyle();
    this.bounds = new Bounds();
    this.v = new Vector();
    this.events = [];
    this.isGuide = false;
    this.reset();
}

BaseShape.prototype.reset = function () {
    this.m = new MatrixReal();
    this.alpha = this.opacity;
    this.shown = this.visible;
    this.textLen = -1;
    this.clipShape = null;
    this.drawLayer = null;
};

// Box of the unrotated shape: its first two points when it has them, else its bounds.
BaseShape.prototype.box = function () {
    var p = this.v.points;
    if (this.usesBox && p.length >= 2)
        return new Bounds(Math.min(p[0].x, p[1].x), Math.min(p[0].y, p[1].y), Math.max(p[0].x, p[1].x), Math.max(p[0].y, p[1].y));
    return this.bounds;
};

// The shape's own rotation (radians, counter-clockwise) about the centre of its box.
BaseShape.prototype.localMatrix = function () {
    if (!this.usesBox || !this.rotationAngle)
        return new MatrixReal();
    return MatrixReal.rotate(this.rotationAngle, this.box().center());
};

BaseShape.prototype.fullMatrix = function () {
    return this.m.multiply(this.localMatrix());
};

// Current centre and bounds, after the events applied so far.
BaseShape.prototype.currentBounds = function () {
    return this.box().transform(this.fullMatrix());
};

BaseShape.prototype.center = function () {
    return this.currentBounds().center();
};

// Applies m after what the shape already has.
BaseShape.prototype.transform = function (m) {
    this.m = m.multiply(this.m);
};

BaseShape.prototype.addPath = function (ctx) {
    this.v.addPath(ctx, false);
};

BaseShape.prototype.draw = function (ctx, g, time) {
    if (!this.shown || this.alpha <= 0 || this.isGuide)
        return;
    ctx.save();
    ctx.globalAlpha = ctx.globalAlpha * Globals.clamp(this.alpha, 0, 1);
    ctx.globalCompositeOperation = this.compOp || 'source-over';
    if (this.clipShape) {
        g.matrix().multiply(this.clipShape.fullMatrix()).setTo(ctx);
        ctx.beginPath();
        this.clipShape.addPath(ctx);
        ctx.clip();
    }
    this.dropShadow.apply(ctx, g.yScale);
    var t = g.matrix().multiply(this.fullMatrix());
    t.setTo(ctx);
    this.drawShape(ctx, g, t, time);
    ctx.restore();
};

BaseShape.prototype.drawShape = function (ctx, g, t, time) {
    ctx.beginPath();
    this.addPath(ctx);
    this.penStyle.stroke(ctx);
};
