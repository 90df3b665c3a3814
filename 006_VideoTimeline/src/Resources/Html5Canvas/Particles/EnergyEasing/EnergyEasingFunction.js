// Energy of a particle from its age: 1 at birth down to 0 at the end of its lifetime, along a Flint
// easing of the given category and type (EaseType).
var FlintEnergy = {
    fromCurve: function (curve, type) {
        var set = FlintEase.fromIn(curve), e = type === EaseType.out ? set.easeOut : (type === EaseType.inOut ? set.easeInOut : set.easeIn);
        return function (age, lifetime) {
            return e(Math.min(age, lifetime), 1, -1, lifetime);
        };
    },
    get: function (category, type) {
        var byCategory = [EnergyLinear, EnergyQuadratic, EnergyCubic, EnergyQuartic, EnergyQuintic, EnergySine, EnergyExponential, EnergyCircular, EnergyBack, EnergyBounce, EnergyElastic];
        return (byCategory[category] || EnergyLinear)(type);
    }
};
