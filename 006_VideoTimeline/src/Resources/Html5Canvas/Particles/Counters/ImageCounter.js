// Emits, at the start, one particle per particleSize cell of a shape, placed on the cell and
// coloured like it (the shape's fill colour where its pixels cannot be read).
function ImageCounter(tracksSource, shape, particleSize) {
    this.tracksSource = tracksSource;
    this.shape = shape;
    this.particleSize = Math.max(1, particleSize || 4);
    this.cells = [];
}

ImageCounter.prototype.startEmitter = function (emitter) {
    var g = this.tracksSource.grapher, b = this.shape.currentBounds(), p0 = g.realToPoint(new Point(b.xmin, b.ymax)), p1 = g.realToPoint(new Point(b.xmax, b.ymin));
    var w = Math.max(1, Math.round(p1.x - p0.x)), h = Math.max(1, Math.round(p1.y - p0.y)), data = null, x, y;
    var c = document.createElement('canvas');
    c.width = this.tracksSource.canvas.width;
    c.height = this.tracksSource.canvas.height;
    var cx = c.getContext('2d'), shown = this.shape.shown;
    this.shape.shown = true;
    this.shape.draw(cx, g, 0);
    this.shape.shown = shown;
    try {
        data = cx.getImageData(Math.round(p0.x), Math.round(p0.y), w, h).data;
    } catch (e) {
        data = null;
    }
    var fill = (this.shape.brushStyle && this.shape.brushStyle.color) || 'rgba(128,128,128,1)';
    var m = /rgba?\(([^)]*)\)/.exec(fill), parts = m ? m[1].split(',') : [128, 128, 128, 1];
    var def = Flint.rgbaToColor(Number(parts[0]), Number(parts[1]), Number(parts[2]), Math.round(Number(parts[3] === undefined ? 1 : parts[3]) * 255));
    this.cells = [];
    for (y = 0; y < h; y += this.particleSize) {
        for (x = 0; x < w; x += this.particleSize) {
            var col = def;
            if (data) {
                var k = (y * w + x) * 4;
                if (data[k + 3] === 0)
                    continue;
                col = Flint.rgbaToColor(data[k], data[k + 1], data[k + 2], data[k + 3]);
            }
            this.cells.push({ x: p0.x + x + this.particleSize / 2, y: p0.y + y + this.particleSize / 2, color: col });
        }
    }
    emitter.imageCounterMode = true;
    return this.cells.length;
};

ImageCounter.prototype.updateEmitter = function (emitter, dt) {
    return 0;
};

ImageCounter.prototype.placeParticle = function (emitter, p, i) {
    var cell = this.cells[i];
    if (cell) {
        p.x = cell.x;
        p.y = cell.y;
        p.color = cell.color;
        p.scale = this.particleSize / 4;
    }
};
