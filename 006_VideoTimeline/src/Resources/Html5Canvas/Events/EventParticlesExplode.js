// The shape bursts into particles of particleSize pixels, pushed out from the origin guide's centre
// (or the shape's); the shape is hidden meanwhile and particles die outside the death zone guide.
function EventParticlesExplode() {
    EventParticlesExplode.baseConstructor.call(this);
    this.particleSize = 4;
    this.power = 5;
    this.expansionRate = 300;
    this.originAreaGuide = '';
    this.deathZoneAreaGuide = '';
}

KevLinDev.extend(EventParticlesExplode, EventFlintParticles);

EventParticlesExplode.prototype.beforeStart = function () {
    var c = this.guideCenter(this.originAreaGuide), e = this.emitter, zone = this.guideRect(this.deathZoneAreaGuide);
    e.counter = new ImageCounter(this.tracksSource, this._shape, this.particleSize);
    e.addAction(new Explosion(this.power, c.x, c.y, this.expansionRate, 30, 1));
    e.addAction(new Move());
    if (zone)
        e.addAction(new DeathZone(zone, true));
    else
        e.addAction(new DeathOffScreen(20));
};

EventParticlesExplode.prototype.apply = function (pos, t, item) {
    EventFlintParticles.prototype.apply.call(this, pos, t, item);
    if (this._active)
        this._shape.shown = false;
};
