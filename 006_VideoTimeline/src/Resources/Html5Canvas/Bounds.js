// An axis-aligned box in real coordinates.
function Bounds(xmin, ymin, xmax, ymax) {
    this.xmin = xmin || 0;
    this.ymin = ymin || 0;
    this.xmax = xmax || 0;
    this.ymax = ymax || 0;
}

Bounds.prototype.width = function () {
    return this.xmax - this.xmin;
};

Bounds.prototype.height = function () {
    return this.ymax - this.ymin;
};

Bounds.prototype.center = function () {
    return new Point((this.xmin + this.xmax) / 2, (this.ymin + this.ymax) / 2);
};

// The box around the four corners after the matrix m.
Bounds.prototype.transform = function (m) {
    var c = [m.apply(this.xmin, this.ymin), m.apply(this.xmax, this.ymin), m.apply(this.xmax, this.ymax), m.apply(this.xmin, this.ymax)];
    var b = new Bounds(c[0].x, c[0].y, c[0].x, c[0].y);
    for (var i = 1; i < 4; i++) {
        b.xmin = Math.min(b.xmin, c[i].x);
        b.ymin = Math.min(b.ymin, c[i].y);
        b.xmax = Math.max(b.xmax, c[i].x);
        b.ymax = Math.max(b.ymax, c[i].y);
    }
    return b;
};
