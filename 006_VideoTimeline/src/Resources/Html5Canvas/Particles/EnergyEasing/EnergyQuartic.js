// Energy along the quartic curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyQuartic(type) {
    return FlintEnergy.fromCurve(FlintEaseQuartic, type);
}
