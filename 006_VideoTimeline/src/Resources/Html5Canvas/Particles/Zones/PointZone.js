// A single point.
var ZonePosition = { topLeft: 0, topRight: 1, bottomLeft: 2, bottomRight: 3 };
var ZoneDirection = { horizontal: 0, vertical: 1 };

function PointZone(point) {
    this.point = point || new Point(0, 0);
}

PointZone.prototype.getLocation = function () { return this.point.clone(); };
PointZone.prototype.contains = function (x, y) { return x === this.point.x && y === this.point.y; };
PointZone.prototype.getArea = function () { return 1; };
