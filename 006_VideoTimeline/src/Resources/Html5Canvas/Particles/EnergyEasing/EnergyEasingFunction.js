// Energy of a particle from its age: 1 at birth down to 0 at the end of its lifetime, along a Flint
// easing of the given category and type.
var FlintEnergy = {
    get: function (category, type) {
        var e = FlintEase.get(category, type);
        return function (age, lifetime) {
            return e(Math.min(age, lifetime), 1, -1, lifetime);
        };
    }
};
