// Energy along the quintic curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyQuintic(type) {
    return FlintEnergy.fromCurve(FlintEaseQuintic, type);
}
