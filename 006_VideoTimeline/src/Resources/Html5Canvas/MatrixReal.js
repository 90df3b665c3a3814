// 2D affine matrix in the canvas order: x' = a*x + c*y + e, y' = b*x + d*y + f.
function MatrixReal(a, b, c, d, e, f) {
    this.a = a === undefined ? 1 : a;
    this.b = b || 0;
    this.c = c || 0;
    this.d = d === undefined ? 1 : d;
    this.e = e || 0;
    this.f = f || 0;
}

MatrixReal.prototype.apply = function (x, y) {
    return new Point(this.a * x + this.c * y + this.e, this.b * x + this.d * y + this.f);
};

// this * m: m is applied first, then this.
MatrixReal.prototype.multiply = function (m) {
    return new MatrixReal(
        this.a * m.a + this.c * m.b, this.b * m.a + this.d * m.b,
        this.a * m.c + this.c * m.d, this.b * m.c + this.d * m.d,
        this.a * m.e + this.c * m.f + this.e, this.b * m.e + this.d * m.f + this.f);
};

MatrixReal.translate = function (dx, dy) {
    return new MatrixReal(1, 0, 0, 1, dx, dy);
};

MatrixReal.scale = function (sx, sy, ref) {
    return new MatrixReal(sx, 0, 0, sy, ref.x - sx * ref.x, ref.y - sy * ref.y);
};

// Counter-clockwise rotation by phi radians about ref (y axis up).
MatrixReal.rotate = function (phi, ref) {
    var cs = Math.cos(phi), sn = Math.sin(phi);
    return new MatrixReal(cs, sn, -sn, cs, ref.x - cs * ref.x + sn * ref.y, ref.y - sn * ref.x - cs * ref.y);
};

MatrixReal.prototype.setTo = function (ctx) {
    ctx.setTransform(this.a, this.b, this.c, this.d, this.e, this.f);
};
