// Two-colour gradient of a brush, from the brush colour to toColor.
var QuickLinearGradDir = { vertical: 0, horizontal: 1, backwardDiagonal: 2, forwardDiagonal: 3 };
var QuickRadialGradPos = { center: 0, firstQuadrant: 1, secondQuadrant: 2, thirdQuadrant: 3, fourthQuadrant: 4 };

function QuickGradParams() {
    this.toColor = 'rgba(255,255,255,1)';
    this.style = GradientStyle.linear;
    this.linearDir = QuickLinearGradDir.vertical;
    this.radialPos = QuickRadialGradPos.center;
}

QuickGradParams.prototype.create = function (ctx, b, fromColor) {
    var g;
    if (this.style === GradientStyle.radial) {
        var c = b.center();
        switch (this.radialPos) {
            case QuickRadialGradPos.firstQuadrant: c = new Point(b.xmax, b.ymax); break;
            case QuickRadialGradPos.secondQuadrant: c = new Point(b.xmin, b.ymax); break;
            case QuickRadialGradPos.thirdQuadrant: c = new Point(b.xmin, b.ymin); break;
            case QuickRadialGradPos.fourthQuadrant: c = new Point(b.xmax, b.ymin); break;
        }
        g = ctx.createRadialGradient(c.x, c.y, 0, c.x, c.y, Math.sqrt(b.width() * b.width() + b.height() * b.height()) / (this.radialPos === QuickRadialGradPos.center ? 2 : 1));
    } else {
        switch (this.linearDir) {
            case QuickLinearGradDir.horizontal: g = ctx.createLinearGradient(b.xmin, b.ymin, b.xmax, b.ymin); break;
            case QuickLinearGradDir.backwardDiagonal: g = ctx.createLinearGradient(b.xmax, b.ymax, b.xmin, b.ymin); break;
            case QuickLinearGradDir.forwardDiagonal: g = ctx.createLinearGradient(b.xmin, b.ymax, b.xmax, b.ymin); break;
            default: g = ctx.createLinearGradient(b.xmin, b.ymax, b.xmin, b.ymin); break;
        }
    }
    g.addColorStop(0, fromColor);
    g.addColorStop(1, this.toColor);
    return g;
};
