// A rectangle from its first two points, with rounded corners of the given radius.
function RectangleShape() {
    RectangleShape.baseConstructor.call(this);
    this.radius = 0;
    this.usesBox = true;
    this.textShape = new TextShape();
}

KevLinDev.extend(RectangleShape, ClosedShape);

RectangleShape.prototype.addPath = function (ctx) {
    var b = this.box(), r = Math.min(this.radius || 0, b.width() / 2, b.height() / 2);
    if (r <= 0) {
        ctx.rect(b.xmin, b.ymin, b.width(), b.height());
        return;
    }
    ctx.moveTo(b.xmin + r, b.ymin);
    ctx.arcTo(b.xmax, b.ymin, b.xmax, b.ymax, r);
    ctx.arcTo(b.xmax, b.ymax, b.xmin, b.ymax, r);
    ctx.arcTo(b.xmin, b.ymax, b.xmin, b.ymin, r);
    ctx.arcTo(b.xmin, b.ymin, b.xmax, b.ymin, r);
    ctx.closePath();
};
