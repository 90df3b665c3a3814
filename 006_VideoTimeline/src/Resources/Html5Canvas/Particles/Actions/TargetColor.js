// Moves the colour towards a target colour at rate (fraction a second).
function TargetColor(targetColor, rate) {
    TargetColor.baseConstructor.call(this);
    this.targetColor = targetColor;
    this.rate = rate === undefined ? 0.1 : rate;
}

KevLinDev.extend(TargetColor, ParticleAction);

TargetColor.prototype.update = function (emitter, p, dt) {
    p.color = Flint.interpolateColors(p.color, this.targetColor, 1 - Math.min(1, this.rate * dt));
};
