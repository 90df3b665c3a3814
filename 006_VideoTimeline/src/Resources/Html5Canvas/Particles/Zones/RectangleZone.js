// The points of a rectangle (left, top, right, bottom in pixels).
function RectangleZone(left, top, right, bottom) {
    this.left = left;
    this.top = top;
    this.right = right;
    this.bottom = bottom;
}

RectangleZone.prototype.getLocation = function () {
    return new Point(Flint.random(this.left, this.right), Flint.random(this.top, this.bottom));
};

RectangleZone.prototype.contains = function (x, y) {
    return x >= this.left && x <= this.right && y >= this.top && y <= this.bottom;
};

RectangleZone.prototype.getArea = function () { return Math.abs((this.right - this.left) * (this.bottom - this.top)); };
