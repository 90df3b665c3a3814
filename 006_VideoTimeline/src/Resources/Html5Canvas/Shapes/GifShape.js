// An animated GIF as its frames, each shown for delay milliseconds.
function GifShape() {
    GifShape.baseConstructor.call(this);
    this.images = [];
    this.delay = 200;
}

KevLinDev.extend(GifShape, ImageShape);

GifShape.prototype.currentImage = function (time) {
    if (this.images.length === 0)
        return null;
    return this.images[Math.floor(Math.max(0, time || 0) / Math.max(1, this.delay)) % this.images.length];
};
