// Fireworks: numEmitters bursts at random places of the zone guide (or the canvas), falling and
// fading.
function EventParticlesFireworks() {
    EventParticlesFireworks.baseConstructor.call(this);
    this.numEmitters = 3;
    this.zoneAreaGuide = '';
    this.burstAt = [];
}

KevLinDev.extend(EventParticlesFireworks, EventFlintParticles);

// One burst: a blast of particles at a point of the zone.
EventParticlesFireworks.prototype.burst = function () {
    var at = this.zone.getLocation(), hue = new ColorRotateInit(0.8, 1), proto = new Particle(), e = this.emitter;
    hue.initialize(e, proto);
    for (var i = 0; i < 120; i++) {
        var p = ParticleCreator.createParticle(), a = Math.random() * Math.PI * 2, v = Flint.random(40, 160);
        p.x = at.x;
        p.y = at.y;
        p.velocityX = Math.cos(a) * v;
        p.velocityY = Math.sin(a) * v;
        p.color = proto.color;
        p.lifetime = Flint.random(1.5, 2.5);
        e.particles.push(p);
    }
};

EventParticlesFireworks.prototype.beforeStart = function () {
    var e = this.emitter, self = this;
    this.zone = this.guideRect(this.zoneAreaGuide) || new RectangleZone(0, 0, e.canvas.width, e.canvas.height / 2);
    this.nextBurst = 0;
    this.clock = 0;
    e.addAction(new Age());
    e.addAction(new Fade(1, 0));
    e.addAction(new Accelerate(0, 60));
    e.addAction(new LinearDrag(0.8));
    e.addAction(new Move());
    e.addActivity(new UpdateOnFrame(function (em, dt) {
        self.clock += dt;
        while (self.clock >= self.nextBurst) {
            self.burst();
            self.nextBurst += 1.5 / Math.max(1, self.numEmitters);
        }
    }));
};
