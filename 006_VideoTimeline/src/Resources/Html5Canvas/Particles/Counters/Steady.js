// Emits between rateMin and rateMax particles a second.
function Steady(rateMin, rateMax) {
    this.rateMin = rateMin || 0;
    this.rateMax = rateMax === undefined ? this.rateMin : rateMax;
    this.left = 0;
}

Steady.prototype.startEmitter = function (emitter) {
    this.left = 0;
    return 0;
};

Steady.prototype.updateEmitter = function (emitter, dt) {
    this.left += Flint.random(this.rateMin, this.rateMax) * dt;
    var n = Math.floor(this.left);
    this.left -= n;
    return n;
};
