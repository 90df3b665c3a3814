// Sets a colour of random hue, its lightness between the two intensities (0..1 or 0..100).
function ColorRotateInit(intensityStart, intensityEnd) {
    this.start = intensityStart > 1 ? intensityStart / 100 : intensityStart;
    this.end = intensityEnd > 1 ? intensityEnd / 100 : intensityEnd;
}

KevLinDev.extend(ColorRotateInit, Initializer);

ColorRotateInit.prototype.initialize = function (emitter, p) {
    var h = Math.random() * 6, l = Flint.random(this.start, this.end), f = h - Math.floor(h), rgb;
    switch (Math.floor(h)) {
        case 0: rgb = [1, f, 0]; break;
        case 1: rgb = [1 - f, 1, 0]; break;
        case 2: rgb = [0, 1, f]; break;
        case 3: rgb = [0, 1 - f, 1]; break;
        case 4: rgb = [f, 0, 1]; break;
        default: rgb = [1, 0, 1 - f]; break;
    }
    p.color = Flint.rgbaToColor(Math.round(255 * rgb[0] * l), Math.round(255 * rgb[1] * l), Math.round(255 * rgb[2] * l), 255);
};
