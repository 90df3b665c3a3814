// The point list of a shape.
function Vector() {
    this.points = [];
}

// Adds the points as a path (real coordinates).
Vector.prototype.addPath = function (ctx, closed) {
    var p = this.points;
    if (p.length === 0)
        return;
    ctx.moveTo(p[0].x, p[0].y);
    for (var i = 1; i < p.length; i++)
        ctx.lineTo(p[i].x, p[i].y);
    if (closed)
        ctx.closePath();
};

Vector.prototype.length = function () {
    var d = 0;
    for (var i = 1; i < this.points.length; i++)
        d += Globals.dist2d(this.points[i - 1], this.points[i]);
    return d;
};
