// Energy along the circular curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyCircular(type) {
    return FlintEnergy.fromCurve(FlintEaseCircular, type);
}
