// Flint easing (Penner form: time, begin, change, duration) by category and type.
var EaseCategory = { linear: 0, quadratic: 1, cubic: 2, quartic: 3, quintic: 4, sine: 5, exponential: 6, circular: 7, back: 8, bounce: 9, elastic: 10 };
var EaseType = { 'in': 0, out: 1, inOut: 2 };

var FlintEase = {
    get: function (category, type) {
        var curves = [FlintEaseLinear, FlintEaseQuadratic, FlintEaseCubic, FlintEaseQuartic, FlintEaseQuintic, FlintEaseSine, FlintEaseExponential, FlintEaseCircular, FlintEaseBack, FlintEaseBounce, FlintEaseElastic];
        var set = FlintEase.fromIn(curves[category] || FlintEaseLinear);
        return type === EaseType.out ? set.easeOut : (type === EaseType.inOut ? set.easeInOut : set.easeIn);
    },
    // Builds easeIn, easeOut and easeInOut from an ease-in curve f(p), p in 0..1.
    fromIn: function (f) {
        return {
            easeIn: function (t, b, c, d) { return c * f(t / d) + b; },
            easeOut: function (t, b, c, d) { return c * (1 - f(1 - t / d)) + b; },
            easeInOut: function (t, b, c, d) { var p = t / d; return c * (p < 0.5 ? f(p * 2) / 2 : 1 - f((1 - p) * 2) / 2) + b; }
        };
    }
};
