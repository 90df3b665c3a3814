// Emits quantity particles every period seconds.
function Pulse(period, quantity) {
    this.period = period || 1;
    this.quantity = quantity || 0;
    this.time = 0;
}

Pulse.prototype.startEmitter = function (emitter) {
    this.time = 0;
    return this.quantity;
};

Pulse.prototype.updateEmitter = function (emitter, dt) {
    var n = 0;
    this.time += dt;
    while (this.time >= this.period) {
        this.time -= this.period;
        n += this.quantity;
    }
    return n;
};
