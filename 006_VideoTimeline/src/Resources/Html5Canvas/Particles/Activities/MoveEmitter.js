// Moves the emitter at a constant velocity (pixels per second).
function MoveEmitter(velX, velY) {
    MoveEmitter.baseConstructor.call(this);
    this.velX = velX || 0;
    this.velY = velY || 0;
}

KevLinDev.extend(MoveEmitter, Activity);

MoveEmitter.prototype.update = function (emitter, dt) {
    emitter.x += this.velX * dt;
    emitter.y += this.velY * dt;
};
