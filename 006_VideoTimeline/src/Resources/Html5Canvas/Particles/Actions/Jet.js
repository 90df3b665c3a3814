// Accelerates particles inside the zone (outside it when invertZone).
function Jet(accelerationX, accelerationY, zone, invertZone) {
    Jet.baseConstructor.call(this);
    this.ax = accelerationX || 0;
    this.ay = accelerationY || 0;
    this.zone = zone;
    this.invertZone = !!invertZone;
}

KevLinDev.extend(Jet, ParticleAction);

Jet.prototype.update = function (emitter, p, dt) {
    if (this.zone.contains(p.x, p.y) !== this.invertZone) {
        p.velocityX += this.ax * dt;
        p.velocityY += this.ay * dt;
    }
};
