// The animation: tracks of items drawn on the canvas at a time in milliseconds. The first track is
// drawn last, so it covers the others.
function TracksSource(canvas) {
    this.canvas = canvas;
    this.canvasctx = this.ctx = canvas.getContext('2d');
    this.width = canvas.width;
    this.height = canvas.height;
    this.backColor = 'rgba(0,0,0,1)';
    this.backCompOp = 'source-over';
    this.totalTime = 0;
    this.frameRate = 25;
    this.grapher = new Grapher();
    this.tracks = [];
}

// The canvas keeps a size the page gave it, else it takes the animation's size; the animation is
// fitted into it.
TracksSource.prototype.resize = function () {
    if (!this.canvas.getAttribute('width') || !this.canvas.getAttribute('height')) {
        this.canvas.width = this.width;
        this.canvas.height = this.height;
    }
    this.grapher.setWindow(0, this.width, 0, this.height, this.canvas.width, this.canvas.height);
};

// Puts the page's v_customer and v_lastName query values in place of [Customer.Name] and
// [Customer.LastName].
TracksSource.prototype.replaceurlparms = function () {
    var q = {}, parts = window.location.search.replace(/^\?/, '').split('&');
    for (var i = 0; i < parts.length; i++) {
        var kv = parts[i].split('=');
        if (kv[0])
            q[decodeURIComponent(kv[0])] = decodeURIComponent((kv[1] || '').replace(/\+/g, ' '));
    }
    var name = q.v_customer || '', last = q.v_lastName || '';
    this.eachItem(function (ti) {
        ti.eachText(function (s) {
            s.text = s.text.replace(/\[Customer\.Name\]/gi, name).replace(/\[Customer\.LastName\]/gi, last);
        });
    });
};

TracksSource.prototype.eachItem = function (f) {
    for (var i = 0; i < this.tracks.length; i++) {
        for (var j = 0; j < this.tracks[i].length; j++)
            f(this.tracks[i][j]);
    }
};

// Draws the frame at time t (milliseconds).
TracksSource.prototype.render = function (t) {
    var ctx = this.ctx, i, j;
    ctx.setTransform(1, 0, 0, 1, 0, 0);
    ctx.globalAlpha = 1;
    ctx.globalCompositeOperation = 'source-over';
    ctx.clearRect(0, 0, this.canvas.width, this.canvas.height);
    ctx.fillStyle = this.backColor;
    ctx.fillRect(0, 0, this.canvas.width, this.canvas.height);
    ctx.globalCompositeOperation = this.backCompOp || 'source-over';
    for (i = this.tracks.length - 1; i >= 0; i--) {
        for (j = 0; j < this.tracks[i].length; j++) {
            var ti = this.tracks[i][j];
            if (ti.isActive(t)) {
                ctx.save();
                ti.draw(ctx, this, t);
                ctx.restore();
            }
        }
    }
    ctx.setTransform(1, 0, 0, 1, 0, 0);
    ctx.globalAlpha = 1;
    ctx.globalCompositeOperation = 'source-over';
    //<watermark>
};

TracksSource.prototype.updateAudio = function (t, playing) {
    this.eachItem(function (ti) {
        ti.updateAudio(t, playing);
    });
};
