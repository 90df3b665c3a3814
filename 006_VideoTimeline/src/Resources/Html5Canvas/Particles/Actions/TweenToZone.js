// Moves each particle from where it was born to a point of the zone as the energy falls.
function TweenToZone(zone) {
    TweenToZone.baseConstructor.call(this);
    this.zone = zone;
}

KevLinDev.extend(TweenToZone, ParticleAction);

TweenToZone.prototype.update = function (emitter, p, dt) {
    if (!p.data.tweenTo) {
        p.data.tweenFrom = new Point(p.x, p.y);
        p.data.tweenTo = this.zone.getLocation();
    }
    var f = p.data.tweenFrom, t = p.data.tweenTo;
    p.x = t.x + (f.x - t.x) * p.energy;
    p.y = t.y + (f.y - t.y) * p.energy;
};
