// Energy along the quadratic curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyQuadratic(type) {
    return FlintEnergy.fromCurve(FlintEaseQuadratic, type);
}
