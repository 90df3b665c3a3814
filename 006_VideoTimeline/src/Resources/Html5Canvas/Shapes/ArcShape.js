// An arc about (centerx, centery) from the direction of the first point to that of the last one;
// a full circle when there are not two points.
function ArcShape() {
    ArcShape.baseConstructor.call(this);
    this.arcStyle = ArcStyle.opened;
    this.centerx = 0;
    this.centery = 0;
    this.radius = 0;
    this.textShape = new TextShape();
}

KevLinDev.extend(ArcShape, ClosedShape);

ArcShape.prototype.addPath = function (ctx) {
    var p = this.v.points, a1 = 0, a2 = Math.PI * 2;
    if (p.length >= 2) {
        a1 = Math.atan2(p[0].y - this.centery, p[0].x - this.centerx);
        a2 = Math.atan2(p[p.length - 1].y - this.centery, p[p.length - 1].x - this.centerx);
    }
    if (this.arcStyle === ArcStyle.pie)
        ctx.moveTo(this.centerx, this.centery);
    ctx.arc(this.centerx, this.centery, this.radius, a1, a2, false);
    if (this.arcStyle !== ArcStyle.opened)
        ctx.closePath();
};

ArcShape.prototype.drawShape = function (ctx, g, t, time) {
    if (this.arcStyle === ArcStyle.opened) {
        ctx.beginPath();
        this.addPath(ctx);
        this.penStyle.stroke(ctx);
    } else
        ClosedShape.prototype.drawShape.call(this, ctx, g, t, time);
};
