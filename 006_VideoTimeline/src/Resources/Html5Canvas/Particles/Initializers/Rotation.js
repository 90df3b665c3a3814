// Rotation adds an angle (radians) between min and max to the emitter's; RotationAbsolute sets it.
function Rotation(minAngle, maxAngle) {
    this.min = minAngle;
    this.max = maxAngle === undefined ? minAngle : maxAngle;
}

KevLinDev.extend(Rotation, Initializer);

Rotation.prototype.initialize = function (emitter, p) {
    p.rotation += Flint.random(this.min, this.max);
};

function RotationAbsolute(minAngle, maxAngle) {
    this.min = minAngle;
    this.max = maxAngle === undefined ? minAngle : maxAngle;
}

KevLinDev.extend(RotationAbsolute, Initializer);

RotationAbsolute.prototype.initialize = function (emitter, p) {
    p.rotation = Flint.random(this.min, this.max);
};
