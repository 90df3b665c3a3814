// Energy along the sine curve: a function of (age, lifetime) giving 1 at birth and 0 at the end.
function EnergySine(type) {
    return FlintEnergy.fromCurve(FlintEaseSine, type);
}
