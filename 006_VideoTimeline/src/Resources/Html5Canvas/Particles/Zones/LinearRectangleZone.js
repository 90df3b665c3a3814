// The points of a rectangle taken in order: from the start corner, stepping along the direction.
function LinearRectangleZone(left, top, right, bottom, start, direction, horizontalStep, verticalStep) {
    LinearRectangleZone.baseConstructor.call(this, left, top, right, bottom);
    this.start = start;
    this.direction = direction;
    this.hStep = Math.max(1, horizontalStep || 1);
    this.vStep = Math.max(1, verticalStep || 1);
    this.n = 0;
}

KevLinDev.extend(LinearRectangleZone, RectangleZone);

LinearRectangleZone.prototype.getLocation = function () {
    var cols = Math.max(1, Math.floor((this.right - this.left) / this.hStep) + 1), rows = Math.max(1, Math.floor((this.bottom - this.top) / this.vStep) + 1);
    var k = this.n++ % (cols * rows), c, r;
    if (this.direction === ZoneDirection.vertical) {
        c = Math.floor(k / rows);
        r = k % rows;
    } else {
        r = Math.floor(k / cols);
        c = k % cols;
    }
    var right = this.start === ZonePosition.topRight || this.start === ZonePosition.bottomRight, bottom = this.start === ZonePosition.bottomLeft || this.start === ZonePosition.bottomRight;
    return new Point(right ? this.right - c * this.hStep : this.left + c * this.hStep, bottom ? this.bottom - r * this.vStep : this.top + r * this.vStep);
};
