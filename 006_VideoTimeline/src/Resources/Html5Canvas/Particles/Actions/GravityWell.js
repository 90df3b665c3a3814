// Pulls particles towards a point, weaker with the square of the distance.
function GravityWell(power, x, y, epsilon) {
    GravityWell.baseConstructor.call(this, power, x, y, epsilon);
}

KevLinDev.extend(GravityWell, AntiGravity);

GravityWell.prototype.sign = -1;
