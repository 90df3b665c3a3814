// An animated GIF over its box.
function GifTrackItem() {
    GifTrackItem.baseConstructor.call(this);
    this.gifShape = new GifShape();
}

KevLinDev.extend(GifTrackItem, BaseTrackItem);

GifTrackItem.prototype.draw = function (ctx, source, t) {
    this.gifShape.reset();
    this.gifShape.draw(ctx, source.grapher, t - this.trackStart);
};
