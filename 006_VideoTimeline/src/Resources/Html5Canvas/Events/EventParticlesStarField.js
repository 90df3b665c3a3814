// Stars drifting at (velocityX, velocityY) across the zone guide (or the canvas), coming back on the
// other side.
function EventParticlesStarField() {
    EventParticlesStarField.baseConstructor.call(this);
    this.renderer.particleType = ParticleType.star;
    this.velocityX = -40;
    this.velocityY = 0;
    this.runAhead = 0;
    this.zoneAreaGuide = '';
}

KevLinDev.extend(EventParticlesStarField, EventFlintParticles);

EventParticlesStarField.prototype.beforeStart = function () {
    var e = this.emitter, z = this.guideRect(this.zoneAreaGuide) || new RectangleZone(0, 0, e.canvas.width, e.canvas.height), w = z.right - z.left, h = z.bottom - z.top;
    this.runAheadTime = this.runAhead > 100 ? this.runAhead / 1000 : this.runAhead;
    e.counter = new Blast(Math.round(Math.max(20, w * h / 2000)));
    e.addInitializer(new PositionAbsolute(z));
    e.addInitializer(new ScaleInit(0.2, 1));
    e.addInitializer(new ColorInit(this.colorInit1, this.colorInit2));
    e.addInitializer(new Velocity(new PointZone(new Point(this.velocityX, this.velocityY))));
    e.addAction(new Move());
    e.addAction(new UpdateWrap(z));
};

// Brings particles that leave the zone back on the other side.
function UpdateWrap(zone) {
    UpdateWrap.baseConstructor.call(this);
    this.zone = zone;
    this.priority = -30;
}

KevLinDev.extend(UpdateWrap, ParticleAction);

UpdateWrap.prototype.update = function (emitter, p, dt) {
    var z = this.zone, w = z.right - z.left, h = z.bottom - z.top;
    if (p.x < z.left) p.x += w; else if (p.x > z.right) p.x -= w;
    if (p.y < z.top) p.y += h; else if (p.y > z.bottom) p.y -= h;
};
