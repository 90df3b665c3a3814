// Base of the timeline items: active from trackStart to trackEnd (milliseconds of the animation).
var ZoomMode = { stretchToFrame: 0, uniformToFill: 1 };

function BaseTrackItem() {
    this.trackStart = 0;
    this.trackEnd = 0;
    this.duration = 0;
    this.transStart = 0;
    this.transEnd = 0;
    this.transDuraStart = 0;
    this.transDuraEnd = 0;
}

BaseTrackItem.prototype.isActive = function (t) {
    return t >= this.trackStart && t < this.trackEnd;
};

// Draws the item at animation time t.
BaseTrackItem.prototype.draw = function (ctx, source, t) {
};

// Plays, silences or stops the item's sound at time t.
BaseTrackItem.prototype.updateAudio = function (t, playing) {
};

// Calls f(textShape) for every text of the item.
BaseTrackItem.prototype.eachText = function (f) {
};
