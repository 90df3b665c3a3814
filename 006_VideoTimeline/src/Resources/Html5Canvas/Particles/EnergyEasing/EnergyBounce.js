// Energy along the bounce curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyBounce(type) {
    return FlintEnergy.fromCurve(FlintEaseBounce, type);
}
