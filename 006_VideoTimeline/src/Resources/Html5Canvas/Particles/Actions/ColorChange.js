// Colour goes from startColor to endColor as the energy falls.
function ColorChange(startColor, endColor) {
    ColorChange.baseConstructor.call(this);
    this.startColor = startColor;
    this.endColor = endColor;
}

KevLinDev.extend(ColorChange, ParticleAction);

ColorChange.prototype.update = function (emitter, p, dt) {
    p.color = Flint.interpolateColors(this.startColor, this.endColor, p.energy);
};
