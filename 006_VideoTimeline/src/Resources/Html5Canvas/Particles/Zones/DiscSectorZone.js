// The points of a ring sector between minAngle and maxAngle (radians).
function DiscSectorZone(center, outerRadius, innerRadius, minAngle, maxAngle) {
    DiscSectorZone.baseConstructor.call(this, center, outerRadius, innerRadius);
    this.minAngle = minAngle || 0;
    this.maxAngle = maxAngle === undefined ? Math.PI * 2 : maxAngle;
}

KevLinDev.extend(DiscSectorZone, DiscZone);

DiscSectorZone.prototype.angleRange = function () { return [this.minAngle, this.maxAngle]; };

DiscSectorZone.prototype.contains = function (x, y) {
    if (!DiscZone.prototype.contains.call(this, x, y))
        return false;
    var a = Math.atan2(y - this.center.y, x - this.center.x), two = Math.PI * 2;
    a = ((a - this.minAngle) % two + two) % two;
    return a <= this.maxAngle - this.minAngle;
};
