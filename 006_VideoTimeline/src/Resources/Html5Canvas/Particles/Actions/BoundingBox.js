// Keeps particles inside a box, bouncing off its sides.
function BoundingBox(left, top, right, bottom, bounce) {
    BoundingBox.baseConstructor.call(this);
    this.left = left;
    this.top = top;
    this.right = right;
    this.bottom = bottom;
    this.bounce = bounce === undefined ? 1 : bounce;
    this.priority = -20;
}

KevLinDev.extend(BoundingBox, ParticleAction);

BoundingBox.prototype.update = function (emitter, p, dt) {
    var r = p.collisionRadius;
    if (p.x - r < this.left && p.velocityX < 0) { p.x = this.left + r; p.velocityX = -p.velocityX * this.bounce; }
    else if (p.x + r > this.right && p.velocityX > 0) { p.x = this.right - r; p.velocityX = -p.velocityX * this.bounce; }
    if (p.y - r < this.top && p.velocityY < 0) { p.y = this.top + r; p.velocityY = -p.velocityY * this.bounce; }
    else if (p.y + r > this.bottom && p.velocityY > 0) { p.y = this.bottom - r; p.velocityY = -p.velocityY * this.bounce; }
};
