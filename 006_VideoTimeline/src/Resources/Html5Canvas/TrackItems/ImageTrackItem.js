// An image over the whole frame (its bounds, when set, crop it), or over its own box when the zoom
// mode is uniformToFill; transitions come from TransitionEffects.
function ImageTrackItem() {
    ImageTrackItem.baseConstructor.call(this);
    this.zoomMode = ZoomMode.stretchToFrame;
    this.imageShape = new ImageShape();
}

KevLinDev.extend(ImageTrackItem, BaseTrackItem);

ImageTrackItem.prototype.drawImage = function (ctx, source) {
    var s = this.imageShape, img = s.image, b = s.bounds;
    if (!s.ready(img))
        return;
    s.reset();
    if (this.zoomMode === ZoomMode.uniformToFill && b.width() > 0) {
        s.draw(ctx, source.grapher, 0);
        return;
    }
    var iw = img.naturalWidth, ih = img.naturalHeight, sx = 0, sy = 0, sw = iw, sh = ih;
    if (b.width() > 0 && b.height() > 0) {
        sx = b.xmin / source.width * iw;
        sy = (source.height - b.ymax) / source.height * ih;
        sw = b.width() / source.width * iw;
        sh = b.height() / source.height * ih;
    }
    var p0 = source.grapher.realToPoint(new Point(0, source.height)), p1 = source.grapher.realToPoint(new Point(source.width, 0));
    ctx.save();
    ctx.globalAlpha = ctx.globalAlpha * Globals.clamp(s.opacity, 0, 1);
    ctx.drawImage(img, sx, sy, sw, sh, p0.x, p0.y, p1.x - p0.x, p1.y - p0.y);
    ctx.restore();
};

ImageTrackItem.prototype.draw = function (ctx, source, t) {
    var self = this;
    TransitionEffects.apply(ctx, source, this, t, function () { self.drawImage(ctx, source); });
};
