// Kills particles that leave the canvas by more than padding pixels.
function DeathOffScreen(padding) {
    DeathOffScreen.baseConstructor.call(this);
    this.padding = padding || 0;
}

KevLinDev.extend(DeathOffScreen, ParticleAction);

DeathOffScreen.prototype.update = function (emitter, p, dt) {
    var c = emitter.canvas, w = c ? c.width : 10000, h = c ? c.height : 10000;
    if (p.x < -this.padding || p.y < -this.padding || p.x > w + this.padding || p.y > h + this.padding)
        p.isDead = true;
};
