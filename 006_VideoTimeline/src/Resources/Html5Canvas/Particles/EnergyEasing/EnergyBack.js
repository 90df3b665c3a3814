// Energy along the back curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyBack(type) {
    return FlintEnergy.fromCurve(FlintEaseBack, type);
}
