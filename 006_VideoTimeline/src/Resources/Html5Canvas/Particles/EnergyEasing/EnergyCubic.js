// Energy along the cubic curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergyCubic(type) {
    return FlintEnergy.fromCurve(FlintEaseCubic, type);
}
