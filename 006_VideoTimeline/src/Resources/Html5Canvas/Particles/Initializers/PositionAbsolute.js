// Places the particle at a point of the zone, in canvas pixels.
function PositionAbsolute(zone) {
    this.zone = zone;
}

KevLinDev.extend(PositionAbsolute, Initializer);

PositionAbsolute.prototype.initialize = function (emitter, p) {
    var loc = this.zone.getLocation();
    p.x = loc.x;
    p.y = loc.y;
};
