// The points of a segment.
function LineZone(point1, point2) {
    this.p1 = point1;
    this.p2 = point2;
}

LineZone.prototype.getLocation = function () {
    var f = Math.random();
    return new Point(this.p1.x + (this.p2.x - this.p1.x) * f, this.p1.y + (this.p2.y - this.p1.y) * f);
};

LineZone.prototype.contains = function (x, y) {
    var d = Globals.dist2d(this.p1, this.p2), d1 = Globals.dist2d(this.p1, { x: x, y: y }), d2 = Globals.dist2d(this.p2, { x: x, y: y });
    return Math.abs(d1 + d2 - d) < 0.5;
};

LineZone.prototype.getArea = function () { return Globals.dist2d(this.p1, this.p2); };
