// The points of a ring between innerRadius and outerRadius about center.
function DiscZone(center, outerRadius, innerRadius) {
    this.center = center;
    this.outerRadius = outerRadius || 0;
    this.innerRadius = innerRadius || 0;
}

DiscZone.prototype.angleRange = function () { return [0, Math.PI * 2]; };

DiscZone.prototype.getLocation = function () {
    var r = this.angleRange(), a = Flint.random(r[0], r[1]), d = Math.sqrt(Flint.random(this.innerRadius * this.innerRadius, this.outerRadius * this.outerRadius));
    return new Point(this.center.x + Math.cos(a) * d, this.center.y + Math.sin(a) * d);
};

DiscZone.prototype.contains = function (x, y) {
    var d = Globals.dist2d(this.center, { x: x, y: y });
    return d <= this.outerRadius && d >= this.innerRadius;
};

DiscZone.prototype.getArea = function () { return Math.PI * (this.outerRadius * this.outerRadius - this.innerRadius * this.innerRadius); };
