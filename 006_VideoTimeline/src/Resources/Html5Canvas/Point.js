// A point in real (project) coordinates, y axis up.
function Point(x, y) {
    this.x = x || 0;
    this.y = y || 0;
}

Point.prototype.clone = function () {
    return new Point(this.x, this.y);
};
