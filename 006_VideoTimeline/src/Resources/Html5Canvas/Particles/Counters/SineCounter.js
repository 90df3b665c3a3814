// Emits at a rate that swings between rateMin and rateMax over period seconds.
function SineCounter(period, rateMax, rateMin) {
    this.period = period || 1;
    this.rateMax = rateMax || 0;
    this.rateMin = rateMin || 0;
    this.time = 0;
    this.left = 0;
}

SineCounter.prototype.startEmitter = function (emitter) {
    this.time = 0;
    this.left = 0;
    return 0;
};

SineCounter.prototype.updateEmitter = function (emitter, dt) {
    this.time += dt;
    var rate = this.rateMin + (this.rateMax - this.rateMin) * (Math.sin(this.time * 2 * Math.PI / this.period) + 1) / 2;
    this.left += rate * dt;
    var n = Math.floor(this.left);
    this.left -= n;
    return n;
};
