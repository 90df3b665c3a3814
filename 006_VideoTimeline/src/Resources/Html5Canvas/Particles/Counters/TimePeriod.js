// Emits numParticles over duration seconds, spread by an easing.
function TimePeriod(numParticles, duration, easeCategory, easeType) {
    this.numParticles = numParticles || 0;
    this.duration = duration || 1;
    this.ease = FlintEase.get(easeCategory, easeType);
    this.time = 0;
    this.made = 0;
}

TimePeriod.prototype.startEmitter = function (emitter) {
    this.time = 0;
    this.made = 0;
    return 0;
};

TimePeriod.prototype.updateEmitter = function (emitter, dt) {
    this.time = Math.min(this.duration, this.time + dt);
    var want = Math.round(this.ease(this.time, 0, this.numParticles, this.duration)), n = Math.max(0, want - this.made);
    this.made += n;
    return n;
};
