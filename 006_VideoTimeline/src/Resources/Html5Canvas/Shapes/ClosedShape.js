// A filled shape; it may carry a text drawn inside it.
function ClosedShape() {
    ClosedShape.baseConstructor.call(this);
    this.textShape = null;
}

KevLinDev.extend(ClosedShape, BaseShape);

ClosedShape.prototype.addPath = function (ctx) {
    this.v.addPath(ctx, true);
};

ClosedShape.prototype.drawShape = function (ctx, g, t, time) {
    ctx.beginPath();
    this.addPath(ctx);
    this.brushStyle.fill(ctx, this.box());
    ctx.shadowColor = 'rgba(0,0,0,0)';
    this.penStyle.stroke(ctx);
    if (this.textShape && this.textShape.text) {
        this.textShape.textLen = this.textLen;
        this.textShape.drawText(ctx, g, g.matrix().multiply(this.m));
    }
};
