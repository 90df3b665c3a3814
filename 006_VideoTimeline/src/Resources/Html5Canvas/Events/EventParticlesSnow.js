// Snow falling from the top of the zone guide (or the canvas) to its bottom.
function EventParticlesSnow() {
    EventParticlesSnow.baseConstructor.call(this);
    this.renderer.particleType = ParticleType.dot;
    this.runAhead = 0;
    this.zoneAreaGuide = '';
}

KevLinDev.extend(EventParticlesSnow, EventFlintParticles);

EventParticlesSnow.prototype.beforeStart = function () {
    var z = this.guideRect(this.zoneAreaGuide) || new RectangleZone(0, 0, this.emitter.canvas.width, this.emitter.canvas.height), e = this.emitter;
    this.runAheadTime = this.runAhead > 100 ? this.runAhead / 1000 : this.runAhead;
    e.counter = new Steady(Math.max(10, (z.right - z.left) / 8));
    e.addInitializer(new PositionAbsolute(new LineZone(new Point(z.left, z.top), new Point(z.right, z.top))));
    e.addInitializer(new Velocity(new DiscZone(new Point(0, 40), 20, 0)));
    e.addInitializer(new ScaleInit(0.5, 1.5));
    e.addInitializer(new ColorInit(this.colorInit1, this.colorInit2));
    e.addAction(new RandomDrift(30, 15));
    e.addAction(new Move());
    e.addAction(new DeathZone(new RectangleZone(z.left - 20, z.top - 5, z.right + 20, z.bottom), true));
};
