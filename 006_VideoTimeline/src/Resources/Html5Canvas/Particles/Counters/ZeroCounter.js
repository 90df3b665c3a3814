// Emits nothing.
function ZeroCounter() {
}

ZeroCounter.prototype.startEmitter = function (emitter) { return 0; };
ZeroCounter.prototype.updateEmitter = function (emitter, dt) { return 0; };
