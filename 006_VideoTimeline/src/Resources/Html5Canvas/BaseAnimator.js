// The player: waits for the images, draws the first frame with a play button, and plays the
// animation when the canvas is clicked or play() is called. The generated animation function
// extends it and fills this.source.
function BaseAnimator(canvas) {
    var self = this;
    this.canvas = canvas;
    this.source = null;
    this.preloadCount = 0;
    this.preloadDone = 0;
    this.playing = false;
    this.pendingPlay = false;
    this.time = 0;
    this.lastFrame = 0;
    canvas.addEventListener('click', function () {
        if (self.playing)
            self.pause();
        else
            self.play();
    });
}

BaseAnimator.prototype.loaded = function () {
    return this.preloadDone >= this.preloadCount;
};

BaseAnimator.prototype.addpreloadimage = function (img, dataUrl, url) {
    var self = this;
    this.preloadCount++;
    img.onload = img.onerror = function () {
        img.onload = img.onerror = null;
        self.preloadDone++;
        if (self.loaded())
            self.onloaded();
    };
    img.src = dataUrl || url;
};

BaseAnimator.prototype.addpreloadaudio = function (ti, url, volume) {
    ti.volume = volume;
    if (url && typeof buzz !== 'undefined' && buzz.isSupported())
        ti.sound = new buzz.sound(url, { preload: true, volume: Math.round(volume) });
};

BaseAnimator.prototype.onloaded = function () {
    if (this.pendingPlay)
        this.play();
    else if (!this.playing)
        this.showFrame(this.time, this.buttonShown);
};

// Draws the frame at time t, with the play button when asked.
BaseAnimator.prototype.showFrame = function (t, button) {
    if (!this.source)
        return;
    this.source.render(t);
    if (button)
        this.paintButton();
};

BaseAnimator.prototype.paintButton = function () {
    var ctx = this.source.canvasctx, w = this.canvas.width, h = this.canvas.height, r = Math.max(12, Math.min(w, h) / 10);
    ctx.save();
    ctx.setTransform(1, 0, 0, 1, 0, 0);
    ctx.globalAlpha = 0.75;
    ctx.fillStyle = 'rgba(0,0,0,0.6)';
    ctx.beginPath();
    ctx.arc(w / 2, h / 2, r, 0, Math.PI * 2);
    ctx.fill();
    ctx.fillStyle = 'rgba(255,255,255,1)';
    ctx.beginPath();
    ctx.moveTo(w / 2 - r / 3, h / 2 - r / 2);
    ctx.lineTo(w / 2 + r / 2, h / 2);
    ctx.lineTo(w / 2 - r / 3, h / 2 + r / 2);
    ctx.closePath();
    ctx.fill();
    ctx.restore();
};

// Shows the play button; over the first frame when noPoster is set, else over the poster image
// the animation already drew.
BaseAnimator.prototype.drawPlayButton = function (noPoster) {
    this.buttonShown = true;
    if (noPoster && this.loaded())
        this.showFrame(this.time, true);
    else if (!noPoster)
        this.paintButton();
};

BaseAnimator.prototype.play = function () {
    var self = this;
    if (!this.loaded()) {
        this.pendingPlay = true;
        return;
    }
    this.pendingPlay = false;
    if (this.playing)
        return;
    if (this.time >= this.source.totalTime)
        this.time = 0;
    this.playing = true;
    this.buttonShown = false;
    this.lastFrame = Date.now();
    function step() {
        if (!self.playing)
            return;
        var now = Date.now();
        self.time += now - self.lastFrame;
        self.lastFrame = now;
        if (self.time >= self.source.totalTime) {
            self.time = self.source.totalTime;
            self.playing = false;
            self.source.updateAudio(self.time, false);
            self.showFrame(Math.max(0, self.time - 1), true);
            self.buttonShown = true;
            return;
        }
        self.source.updateAudio(self.time, true);
        self.showFrame(self.time, false);
        window.requestAnimationFrame(step);
    }
    window.requestAnimationFrame(step);
};

BaseAnimator.prototype.pause = function () {
    this.playing = false;
    this.source.updateAudio(this.time, false);
    this.showFrame(this.time, true);
    this.buttonShown = true;
};

// Shows the frame at time t (milliseconds) without playing.
BaseAnimator.prototype.seek = function (t) {
    this.time = Globals.clamp(t, 0, this.source.totalTime);
    if (this.loaded())
        this.showFrame(this.time, false);
};

<custparticles>
