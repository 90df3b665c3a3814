// Sets the angular velocity (radians per second) between min and max.
function RotateVelocity(minAngVelocity, maxAngVelocity) {
    this.min = minAngVelocity;
    this.max = maxAngVelocity === undefined ? minAngVelocity : maxAngVelocity;
}

KevLinDev.extend(RotateVelocity, Initializer);

RotateVelocity.prototype.initialize = function (emitter, p) {
    p.angVelocity = Flint.random(this.min, this.max);
};
