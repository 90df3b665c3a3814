// Motion blur: the image drawn several times along angle (degrees) over distance pixels.
function MotionBlurParams() {
    MotionBlurParams.baseConstructor.call(this);
    this.angle = 0;
    this.distance = 10;
    this.centered = true;
}

KevLinDev.extend(MotionBlurParams, BitmapFilter);

MotionBlurParams.prototype.draw = function (ctx, img) {
    var n = 8, a = this.angle * Math.PI / 180, start = this.centered ? -this.distance / 2 : 0, alpha = ctx.globalAlpha;
    for (var i = 0; i < n; i++) {
        var d = start + this.distance * i / (n - 1);
        ctx.globalAlpha = alpha / (i + 1) * 1.0;
        ctx.drawImage(img, Math.cos(a) * d, -Math.sin(a) * d);
    }
    ctx.globalAlpha = alpha;
};
