// An image stretched over the box of its first two points; filterParams may key or blur it.
function ImageShape() {
    ImageShape.baseConstructor.call(this);
    this.image = null;
    this.imageUrl = '';
    this.dataUrl = '';
    this.filterParams = null;
    this.textShape = null;
}

KevLinDev.extend(ImageShape, RectangleShape);

ImageShape.prototype.ready = function (img) {
    return img && img.complete && img.naturalWidth > 0;
};

// The image to draw at this time.
ImageShape.prototype.currentImage = function (time) {
    return this.image;
};

ImageShape.prototype.drawShape = function (ctx, g, t, time) {
    var img = this.currentImage(time);
    if (!this.ready(img))
        return;
    if (this.filterParams) {
        if (!this._filtered || this._filteredFrom !== img) {
            this._filtered = this.filterParams.process(img);
            this._filteredFrom = img;
        }
        img = this._filtered;
    }
    var b = this.box(), iw = img.naturalWidth || img.width, ih = img.naturalHeight || img.height;
    t.multiply(new MatrixReal(b.width() / iw, 0, 0, -b.height() / ih, b.xmin, b.ymax)).setTo(ctx);
    if (this.filterParams && this.filterParams.draw)
        this.filterParams.draw(ctx, img);
    else
        ctx.drawImage(img, 0, 0);
};
