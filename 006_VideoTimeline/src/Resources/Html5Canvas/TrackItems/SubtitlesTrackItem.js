// Subtitles shown in a text shape: by their own times, or one after the other in equal parts.
var SubtitleSelection = { byTime: 0, sequential: 1 };

function SubtitlesTrackItem() {
    SubtitlesTrackItem.baseConstructor.call(this);
    this.subtitleSelection = SubtitleSelection.byTime;
    this.subtitles = [];
    this.textShape = new TextShape();
}

KevLinDev.extend(SubtitlesTrackItem, BaseTrackItem);

SubtitlesTrackItem.prototype.draw = function (ctx, source, t) {
    var lt = t - this.trackStart, n = this.subtitles.length, st = null;
    if (n === 0)
        return;
    if (this.subtitleSelection === SubtitleSelection.sequential)
        st = this.subtitles[Math.min(n - 1, Math.floor(lt / Math.max(1, this.duration / n)))];
    else {
        for (var i = 0; i < n; i++) {
            if (lt >= this.subtitles[i].start && lt < this.subtitles[i].end)
                st = this.subtitles[i];
        }
    }
    if (!st)
        return;
    this.textShape.reset();
    this.textShape.text = st.dialog;
    this.textShape.draw(ctx, source.grapher, lt);
};

SubtitlesTrackItem.prototype.eachText = function (f) {
    for (var i = 0; i < this.subtitles.length; i++) {
        var holder = { text: this.subtitles[i].dialog };
        f(holder);
        this.subtitles[i].dialog = holder.text;
    }
};
