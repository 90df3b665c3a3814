// Emits one burst of min..max particles at the start.
function Blast(startMin, startMax) {
    this.startMin = startMin || 0;
    this.startMax = startMax === undefined ? this.startMin : startMax;
}

Blast.prototype.startEmitter = function (emitter) {
    return Math.round(Flint.random(this.startMin, this.startMax));
};

Blast.prototype.updateEmitter = function (emitter, dt) {
    return 0;
};
