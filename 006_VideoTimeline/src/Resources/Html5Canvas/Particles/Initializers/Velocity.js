// Sets the velocity (pixels per second) to a point of the zone, turned with the emitter.
function Velocity(zone) {
    this.zone = zone;
}

KevLinDev.extend(Velocity, Initializer);

Velocity.prototype.initialize = function (emitter, p) {
    var loc = this.zone.getLocation(), r = emitter.rotRadians(), cs = Math.cos(r), sn = Math.sin(r);
    p.velocityX = loc.x * cs - loc.y * sn;
    p.velocityY = loc.x * sn + loc.y * cs;
};
