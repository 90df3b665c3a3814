// An ellipse inside the box of its first two points.
function EllipseShape() {
    EllipseShape.baseConstructor.call(this);
    this.usesBox = true;
    this.textShape = new TextShape();
}

KevLinDev.extend(EllipseShape, ClosedShape);

EllipseShape.prototype.addPath = function (ctx) {
    var b = this.box(), c = b.center();
    ctx.ellipse(c.x, c.y, Math.abs(b.width() / 2), Math.abs(b.height() / 2), 0, 0, Math.PI * 2);
    ctx.closePath();
};
