// Multi-stop gradient of a brush.
var GradientStyle = { linear: 0, radial: 1 };

function GradStopColor(color, offset) {
    this.color = color;
    this.offset = offset;
}

function GradParams() {
    this.style = GradientStyle.linear;
    this.angle = 0;
    this.stopColors = [];
}

// A canvas gradient over the box b (real coordinates), angle in degrees.
GradParams.prototype.create = function (ctx, b) {
    var c = b.center(), g, i;
    if (this.style === GradientStyle.radial) {
        g = ctx.createRadialGradient(c.x, c.y, 0, c.x, c.y, Math.max(b.width(), b.height()) / 2);
    } else {
        var a = this.angle * Math.PI / 180, dx = Math.cos(a) * b.width() / 2, dy = -Math.sin(a) * b.height() / 2;
        g = ctx.createLinearGradient(c.x - dx, c.y - dy, c.x + dx, c.y + dy);
    }
    for (i = 0; i < this.stopColors.length; i++)
        g.addColorStop(Math.min(1, Math.max(0, this.stopColors[i].offset)), this.stopColors[i].color);
    return g;
};
