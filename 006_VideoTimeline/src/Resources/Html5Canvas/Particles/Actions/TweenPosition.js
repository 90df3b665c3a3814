// Moves particles from the start point to the end point as the energy falls.
function TweenPosition(startX, startY, endX, endY) {
    TweenPosition.baseConstructor.call(this);
    this.sx = startX;
    this.sy = startY;
    this.ex = endX;
    this.ey = endY;
}

KevLinDev.extend(TweenPosition, ParticleAction);

TweenPosition.prototype.update = function (emitter, p, dt) {
    p.x = this.ex + (this.sx - this.ex) * p.energy;
    p.y = this.ey + (this.sy - this.ey) * p.energy;
};
