// A sound (a buzz.sound) played from trackStart to trackEnd, with fades in milliseconds.
function AudioTrackItem() {
    AudioTrackItem.baseConstructor.call(this);
    this.fadeIn = 0;
    this.fadeOut = 0;
    this.volume = 100;
    this.sound = null;
}

KevLinDev.extend(AudioTrackItem, BaseTrackItem);

AudioTrackItem.prototype.updateAudio = function (t, playing) {
    if (!this.sound)
        return;
    if (!playing || !this.isActive(t)) {
        if (!this.sound.isPaused())
            this.sound.pause();
        return;
    }
    var lt = t - this.trackStart, v = this.volume;
    if (this.fadeIn > 0 && lt < this.fadeIn)
        v = v * lt / this.fadeIn;
    if (this.fadeOut > 0 && this.trackEnd - t < this.fadeOut)
        v = v * (this.trackEnd - t) / this.fadeOut;
    this.sound.setVolume(Math.round(Globals.clamp(v, 0, 100)));
    if (this.sound.isPaused()) {
        this.sound.setTime(lt / 1000);
        this.sound.play();
    }
};
