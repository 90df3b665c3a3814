// Energy along the linear curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyLinear(type) {
    return FlintEnergy.fromCurve(FlintEaseLinear, type);
}
