// Cycles the hue of the particle while it lives, at a lightness from intensityStart to intensityEnd.
function ColorRotate(intensityStart, intensityEnd) {
    ColorRotate.baseConstructor.call(this);
    this.init = new ColorRotateInit(intensityStart, intensityEnd);
    this.time = 0;
}

KevLinDev.extend(ColorRotate, ParticleAction);

ColorRotate.prototype.update = function (emitter, p, dt) {
    var a = Flint.alpha(p.color) / 255;
    if (Math.random() < dt * 4)
        this.init.initialize(emitter, p);
    p.color = Flint.setAlpha(p.color, a);
};
