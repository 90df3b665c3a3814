// Several zones; a location comes from one of them, chosen by area.
function MultiZone() {
    this.zones = [];
}

MultiZone.prototype.addZone = function (zone) { this.zones.push(zone); };

MultiZone.prototype.getArea = function () {
    var a = 0;
    for (var i = 0; i < this.zones.length; i++)
        a += this.zones[i].getArea();
    return a;
};

MultiZone.prototype.getLocation = function () {
    var pick = Math.random() * this.getArea();
    for (var i = 0; i < this.zones.length; i++) {
        pick -= this.zones[i].getArea();
        if (pick <= 0)
            return this.zones[i].getLocation();
    }
    return this.zones.length ? this.zones[this.zones.length - 1].getLocation() : new Point(0, 0);
};

MultiZone.prototype.contains = function (x, y) {
    for (var i = 0; i < this.zones.length; i++) {
        if (this.zones[i].contains(x, y))
            return true;
    }
    return false;
};
