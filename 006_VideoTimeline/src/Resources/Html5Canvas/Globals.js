// Helpers, easing functions and the enumerations the generated data uses.
var Globals = {
    dist2d: function (p1, p2) {
        var dx = p2.x - p1.x, dy = p2.y - p1.y;
        return Math.sqrt(dx * dx + dy * dy);
    },
    clamp: function (v, a, b) {
        return v < a ? a : (v > b ? b : v);
    },
    // Point at fraction t (0..1) of the length of a polyline; angle is the direction there.
    pointAlong: function (pts, t) {
        var total = 0, i, d;
        for (i = 1; i < pts.length; i++)
            total += Globals.dist2d(pts[i - 1], pts[i]);
        if (pts.length === 0)
            return { pt: new Point(0, 0), angle: 0 };
        if (pts.length === 1 || total === 0)
            return { pt: pts[0].clone(), angle: 0 };
        var goal = total * Globals.clamp(t, 0, 1);
        for (i = 1; i < pts.length; i++) {
            d = Globals.dist2d(pts[i - 1], pts[i]);
            if (goal <= d || i === pts.length - 1) {
                var f = d > 0 ? Math.min(1, goal / d) : 0;
                return {
                    pt: new Point(pts[i - 1].x + (pts[i].x - pts[i - 1].x) * f, pts[i - 1].y + (pts[i].y - pts[i - 1].y) * f),
                    angle: Math.atan2(pts[i].y - pts[i - 1].y, pts[i].x - pts[i - 1].x)
                };
            }
            goal -= d;
        }
    }
};

var PositionMode = { absolute: 0, relative: 1 };
var ScaleAxis = { both: 0, x: 1, y: 2 };
var AnimationType = { normal: 0, flyFromObjectPosition: 1, flyToObjectPosition: 2, useObjectAsFirstAnimatePoint: 3 };
var StringAlignment = { near: 0, center: 1, far: 2 };
var ArcStyle = { opened: 0, chord: 1, pie: 2 };

// Easing of an event: position 0..1 in, eased position out.
var Easing = (function () {
    function bounceOut(p) {
        if (p < 1 / 2.75) return 7.5625 * p * p;
        if (p < 2 / 2.75) { p -= 1.5 / 2.75; return 7.5625 * p * p + 0.75; }
        if (p < 2.5 / 2.75) { p -= 2.25 / 2.75; return 7.5625 * p * p + 0.9375; }
        p -= 2.625 / 2.75;
        return 7.5625 * p * p + 0.984375;
    }
    var base = {
        Quad: function (p) { return p * p; },
        Cubic: function (p) { return p * p * p; },
        Quart: function (p) { return p * p * p * p; },
        Quint: function (p) { return p * p * p * p * p; },
        Sine: function (p) { return 1 - Math.cos(p * Math.PI / 2); },
        Expo: function (p) { return p === 0 ? 0 : Math.pow(2, 10 * (p - 1)); },
        Circ: function (p) { return 1 - Math.sqrt(1 - p * p); },
        Elastic: function (p) { return p === 0 || p === 1 ? p : -Math.pow(2, 10 * (p - 1)) * Math.sin((p - 1.075) * 2 * Math.PI / 0.3); },
        Back: function (p) { return p * p * (2.70158 * p - 1.70158); },
        Bounce: function (p) { return 1 - bounceOut(1 - p); }
    };
    var e = { linear: function (p) { return p; } };
    Object.keys(base).forEach(function (k) {
        var f = base[k];
        e['easeIn' + k] = f;
        e['easeOut' + k] = function (p) { return 1 - f(1 - p); };
        e['easeInOut' + k] = function (p) { return p < 0.5 ? f(p * 2) / 2 : 1 - f((1 - p) * 2) / 2; };
    });
    return e;
})();
