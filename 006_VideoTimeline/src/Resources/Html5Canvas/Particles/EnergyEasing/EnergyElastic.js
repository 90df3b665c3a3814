// Energy along the elastic curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyElastic(type) {
    return FlintEnergy.fromCurve(FlintEaseElastic, type);
}
