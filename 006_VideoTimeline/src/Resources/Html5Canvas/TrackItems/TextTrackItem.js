// A text over its box.
function TextTrackItem() {
    TextTrackItem.baseConstructor.call(this);
    this.textShape = new TextShape();
}

KevLinDev.extend(TextTrackItem, BaseTrackItem);

TextTrackItem.prototype.draw = function (ctx, source, t) {
    this.textShape.reset();
    this.textShape.draw(ctx, source.grapher, t - this.trackStart);
};

TextTrackItem.prototype.eachText = function (f) {
    f(this.textShape);
};
