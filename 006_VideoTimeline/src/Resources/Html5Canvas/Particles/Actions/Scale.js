// Scale goes from startScale to endScale as the energy falls.
function Scale(startScale, endScale) {
    Scale.baseConstructor.call(this);
    this.startScale = startScale === undefined ? 1 : startScale;
    this.endScale = endScale === undefined ? 1 : endScale;
}

KevLinDev.extend(Scale, ParticleAction);

Scale.prototype.update = function (emitter, p, dt) {
    p.scale = this.endScale + (this.startScale - this.endScale) * p.energy;
};
