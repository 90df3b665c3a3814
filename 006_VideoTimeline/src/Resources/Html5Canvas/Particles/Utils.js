// Flint helpers: ARGB colours as numbers, random ranges, the mouse (or the path that stands for it).
var Flint = {
    mouse: { x: 0, y: 0 },
    mouseOverride: null,
    rgbaToColor: function (r, g, b, a) {
        return ((a & 255) * 16777216) + ((r & 255) << 16) + ((g & 255) << 8) + (b & 255);
    },
    alpha: function (c) { return Math.floor(c / 16777216) & 255; },
    setAlpha: function (c, a) { return (Math.round(Globals.clamp(a, 0, 1) * 255) * 16777216) + (c % 16777216); },
    interpolateColors: function (c1, c2, ratio) {
        var inv = 1 - ratio, out = 0, f = 1;
        for (var i = 0; i < 4; i++, f *= 256) {
            var a = Math.floor(c1 / f) % 256, b = Math.floor(c2 / f) % 256;
            out += Math.round(a * ratio + b * inv) * f;
        }
        return out;
    },
    toCss: function (c) {
        return 'rgba(' + ((Math.floor(c / 65536)) & 255) + ',' + ((Math.floor(c / 256)) & 255) + ',' + (c & 255) + ',' + (Flint.alpha(c) / 255) + ')';
    },
    random: function (min, max) {
        return max === undefined || max === null ? min : min + Math.random() * (max - min);
    },
    mousePoint: function () {
        return Flint.mouseOverride || Flint.mouse;
    }
};

if (typeof document !== 'undefined') {
    document.addEventListener('mousemove', function (e) {
        var c = e.target;
        if (c && c.getBoundingClientRect && c.tagName === 'CANVAS') {
            var r = c.getBoundingClientRect();
            Flint.mouse = { x: (e.clientX - r.left) * c.width / r.width, y: (e.clientY - r.top) * c.height / r.height };
        }
    });
}
