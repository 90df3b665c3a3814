// Sets a colour between two ARGB colours.
function ColorInit(minColor, maxColor) {
    this.min = minColor;
    this.max = maxColor === undefined ? minColor : maxColor;
}

KevLinDev.extend(ColorInit, Initializer);

ColorInit.prototype.initialize = function (emitter, p) {
    p.color = Flint.interpolateColors(this.min, this.max, Math.random());
};
