// Kills particles inside the zone, or outside it when zoneIsSafe.
function DeathZone(zone, zoneIsSafe) {
    DeathZone.baseConstructor.call(this);
    this.zone = zone;
    this.zoneIsSafe = !!zoneIsSafe;
}

KevLinDev.extend(DeathZone, ParticleAction);

DeathZone.prototype.update = function (emitter, p, dt) {
    if (this.zone.contains(p.x, p.y) !== this.zoneIsSafe)
        p.isDead = true;
};
