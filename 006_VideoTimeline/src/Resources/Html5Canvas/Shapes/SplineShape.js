// A smooth curve through the points (quadratic curves between point midpoints).
function SplineShape() {
    SplineShape.baseConstructor.call(this);
    this.order = 3;
    this.pointsInCurve = 10;
}

KevLinDev.extend(SplineShape, PolylineShape);

SplineShape.prototype.addPath = function (ctx) {
    var p = this.v.points, i;
    if (p.length < 3) {
        this.v.addPath(ctx, false);
        return;
    }
    ctx.moveTo(p[0].x, p[0].y);
    for (i = 1; i < p.length - 1; i++)
        ctx.quadraticCurveTo(p[i].x, p[i].y, (p[i].x + p[i + 1].x) / 2, (p[i].y + p[i + 1].y) / 2);
    ctx.lineTo(p[p.length - 1].x, p[p.length - 1].y);
};
