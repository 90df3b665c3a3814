// A particle emitter: its counter says how many particles to make, initializers set them up,
// actions move them each step and activities move the emitter.
function Emitter() {
    this.x = 0;
    this.y = 0;
    this.rotation = 0;
    this.counter = new ZeroCounter();
    this.activities = [];
    this.initializers = [];
    this.actions = [];
    this.particles = [];
    this.imageCounterMode = false;
}

Emitter.prototype.addActivity = function (a) { this.activities.push(a); if (a.addedToEmitter) a.addedToEmitter(this); };
Emitter.prototype.addInitializer = function (i) { this.initializers.push(i); };
Emitter.prototype.addAction = function (a) {
    this.actions.push(a);
    this.actions.sort(function (x, y) { return (y.priority || 0) - (x.priority || 0); });
};

Emitter.prototype.rotRadians = function () {
    return this.rotation * Math.PI / 180;
};

Emitter.prototype.createParticles = function (n) {
    for (var i = 0; i < n; i++) {
        var p = ParticleCreator.createParticle();
        p.x = this.x;
        p.y = this.y;
        p.rotation = this.rotRadians();
        for (var j = 0; j < this.initializers.length; j++)
            this.initializers[j].initialize(this, p);
        if (this.counter.placeParticle)
            this.counter.placeParticle(this, p, i);
        this.particles.push(p);
    }
};

Emitter.prototype.start = function () {
    this.createParticles(this.counter.startEmitter(this));
};

// Moves the simulation on by dt seconds.
Emitter.prototype.update = function (dt) {
    var i, j;
    if (dt <= 0)
        return;
    for (i = 0; i < this.activities.length; i++)
        this.activities[i].update(this, dt);
    this.createParticles(this.counter.updateEmitter(this, dt));
    for (j = 0; j < this.actions.length; j++) {
        if (this.actions[j].frameUpdate)
            this.actions[j].frameUpdate(this, dt);
    }
    for (i = 0; i < this.particles.length; i++) {
        for (j = 0; j < this.actions.length; j++)
            this.actions[j].update(this, this.particles[i], dt);
    }
    this.particles = this.particles.filter(function (p) { return !p.isDead; });
};

Emitter.prototype.runAhead = function (time, frameRate) {
    var step = 1 / (frameRate || 30);
    for (var t = 0; t < time; t += step)
        this.update(step);
};
