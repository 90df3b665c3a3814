// Turns the emitter at a constant angular velocity (degrees per second).
function RotateEmitter(angularVelocity) {
    RotateEmitter.baseConstructor.call(this);
    this.angularVelocity = angularVelocity || 0;
}

KevLinDev.extend(RotateEmitter, Activity);

RotateEmitter.prototype.update = function (emitter, dt) {
    emitter.rotation += this.angularVelocity * dt;
};
