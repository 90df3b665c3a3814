// Sets the alpha (0..1) between min and max.
function AlphaInit(minAlpha, maxAlpha) {
    this.min = minAlpha;
    this.max = maxAlpha === undefined ? minAlpha : maxAlpha;
}

KevLinDev.extend(AlphaInit, Initializer);

AlphaInit.prototype.initialize = function (emitter, p) {
    p.color = Flint.setAlpha(p.color, Flint.random(this.min, this.max));
};
