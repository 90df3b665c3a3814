// One particle, in canvas pixels; color is ARGB.
function Particle() {
    this.x = 0;
    this.y = 0;
    this.velocityX = 0;
    this.velocityY = 0;
    this.rotation = 0;
    this.angVelocity = 0;
    this.color = 4294967295;
    this.scale = 1;
    this.mass = 1;
    this.collisionRadius = 1;
    this.lifetime = 0;
    this.age = 0;
    this.energy = 1;
    this.isDead = false;
    this.index = 0;
    this.data = {};
}
