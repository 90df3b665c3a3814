// Sets the scale between min and max.
function ScaleInit(minScale, maxScale) {
    this.min = minScale;
    this.max = maxScale === undefined ? minScale : maxScale;
}

KevLinDev.extend(ScaleInit, Initializer);

ScaleInit.prototype.initialize = function (emitter, p) {
    p.scale = Flint.random(this.min, this.max);
    p.collisionRadius = p.scale;
};
