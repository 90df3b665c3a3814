// A fountain thrown up from the emitter guide's centre (or the shape's), falling back under gravity.
function EventParticlesFountain() {
    EventParticlesFountain.baseConstructor.call(this);
    this.deathZoneAreaGuide = '';
    this.emitterAreaGuide = '';
}

KevLinDev.extend(EventParticlesFountain, EventFlintParticles);

EventParticlesFountain.prototype.beforeStart = function () {
    var c = this.guideCenter(this.emitterAreaGuide), e = this.emitter, zone = this.guideRect(this.deathZoneAreaGuide);
    e.x = c.x;
    e.y = c.y;
    e.counter = new Steady(100);
    e.addInitializer(new ColorInit(this.colorInit1, this.colorInit2));
    e.addInitializer(new Velocity(new DiscSectorZone(new Point(0, 0), 250, 150, -Math.PI * 0.6, -Math.PI * 0.4)));
    e.addInitializer(new Lifetime(3, 3.5));
    e.addAction(new Age());
    e.addAction(new Move());
    e.addAction(new Accelerate(0, 150));
    e.addAction(new LinearDrag(0.5));
    e.addAction(zone ? new DeathZone(zone, true) : new DeathOffScreen(20));
};
