// Sparks from an emitter that follows the animation path (or stays on the shape's centre).
function EventParticlesSpark() {
    EventParticlesSpark.baseConstructor.call(this);
    this.renderer.particleType = ParticleType.star;
    this.countSteadyRate = 100;
    this.velocityDirection = VelocityDirection.random;
    this.velocityMin = 20;
    this.velocityMax = 80;
    this.minLifetime = 0.5;
    this.maxLifetime = 1.5;
    this.minScale = 0.5;
    this.maxScale = 1.5;
}

KevLinDev.extend(EventParticlesSpark, EventFlintParticles);

EventParticlesSpark.prototype.beforeStart = function () {
    var e = this.emitter, c = this.guideCenter(''), ret = this.animationPath ? this.animatorTrackItem.cad.findShapeByName(this.animationPath) : null;
    e.x = c.x;
    e.y = c.y;
    if (ret) {
        this.mousePath = this.pathPoints(this.animatorTrackItem, this.animationPath);
        e.addActivity(new FollowMouse());
    }
    e.counter = new Steady(this.countSteadyRate);
    if (this.velocityDirection === VelocityDirection.backward)
        e.addInitializer(new Velocity(new DiscSectorZone(new Point(0, 0), this.velocityMax, this.velocityMin, Math.PI * 0.75, Math.PI * 1.25)));
    else
        e.addInitializer(new Velocity(new DiscZone(new Point(0, 0), this.velocityMax, this.velocityMin)));
    e.addInitializer(new Lifetime(this.minLifetime, this.maxLifetime));
    e.addInitializer(new ScaleInit(this.minScale, this.maxScale));
    e.addInitializer(new ColorInit(this.colorInit1, this.colorInit2));
    e.addInitializer(new RotateVelocity(-3, 3));
    e.addAction(new Age());
    e.addAction(new Fade(1, 0));
    e.addAction(new Move());
    e.addAction(new Rotate());
};
