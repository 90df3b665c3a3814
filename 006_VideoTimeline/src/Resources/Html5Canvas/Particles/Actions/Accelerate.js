// Adds a constant acceleration.
function Accelerate(accelerationX, accelerationY) {
    Accelerate.baseConstructor.call(this);
    this.ax = accelerationX || 0;
    this.ay = accelerationY || 0;
}

KevLinDev.extend(Accelerate, ParticleAction);

Accelerate.prototype.update = function (emitter, p, dt) {
    p.velocityX += this.ax * dt;
    p.velocityY += this.ay * dt;
};
