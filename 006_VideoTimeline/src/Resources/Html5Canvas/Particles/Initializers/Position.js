// Places the particle at a point of the zone, relative to the emitter and turned with it.
function Position(zone) {
    this.zone = zone;
}

KevLinDev.extend(Position, Initializer);

Position.prototype.initialize = function (emitter, p) {
    var loc = this.zone.getLocation(), r = emitter.rotRadians(), cs = Math.cos(r), sn = Math.sin(r);
    p.x += loc.x * cs - loc.y * sn;
    p.y += loc.x * sn + loc.y * cs;
};
