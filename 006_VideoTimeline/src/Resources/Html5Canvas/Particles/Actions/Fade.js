// Alpha goes from startAlpha to endAlpha as the energy falls.
function Fade(startAlpha, endAlpha) {
    Fade.baseConstructor.call(this);
    this.startAlpha = startAlpha === undefined ? 1 : startAlpha;
    this.endAlpha = endAlpha || 0;
}

KevLinDev.extend(Fade, ParticleAction);

Fade.prototype.update = function (emitter, p, dt) {
    p.color = Flint.setAlpha(p.color, this.endAlpha + (this.startAlpha - this.endAlpha) * p.energy);
};
