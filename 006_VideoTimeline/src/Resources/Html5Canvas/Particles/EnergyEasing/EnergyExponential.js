// Energy along the exponential curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyExponential(type) {
    return FlintEnergy.fromCurve(FlintEaseExponential, type);
}
