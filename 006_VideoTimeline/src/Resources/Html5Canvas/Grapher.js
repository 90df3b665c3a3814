// Maps real coordinates (y up, the project frame) onto the canvas (y down), as the editor's Grapher.
function Grapher() {
    this.preserveAspectRatio = true;
    this.screenDpiX = 96;
    this.screenDpiY = 96;
    this.xScale = 1;
    this.yScale = 1;
    this.wxmin = 0;
    this.wymax = 0;
    this.vx = 0;
    this.vy = 0;
}

// Shows the window (xi..xf, yi..yf) in a viewport of w x h pixels, centred.
Grapher.prototype.setWindow = function (xi, xf, yi, yf, w, h) {
    var xf1 = w / Math.abs(xf - xi || 1), yf1 = h / Math.abs(yf - yi || 1);
    if (this.preserveAspectRatio) {
        xf1 = yf1 = Math.min(xf1, yf1);
    }
    this.xScale = xf1;
    this.yScale = yf1;
    this.wxmin = (xf + xi) / 2 - w / 2 / xf1;
    this.wymax = (yf + yi) / 2 + h / 2 / yf1;
};

Grapher.prototype.realToPoint = function (p) {
    return new Point(this.vx + (p.x - this.wxmin) * this.xScale, this.vy + (this.wymax - p.y) * this.yScale);
};

// The matrix from real coordinates to canvas pixels.
Grapher.prototype.matrix = function () {
    return new MatrixReal(this.xScale, 0, 0, -this.yScale, this.vx - this.wxmin * this.xScale, this.vy + this.wymax * this.yScale);
};

// Pixels of a font height given in points, in real units.
Grapher.prototype.pointsToReal = function (pts) {
    return pts * this.screenDpiY / 72.0;
};
