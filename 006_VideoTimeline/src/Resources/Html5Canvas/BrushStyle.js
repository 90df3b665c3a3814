// Fill of a shape.
var FillStyle = { none: 0, solid: 1, quickGradient: 2, gradient: 3, noFill: 4 };

function BrushStyle() {
    this.style = FillStyle.none;
    this.color = 'rgba(255,255,255,1)';
    this.quickGradParams = new QuickGradParams();
    this.gradParams = new GradParams();
}

// The canvas fill for the box b, or null when the brush fills nothing.
BrushStyle.prototype.getFill = function (ctx, b) {
    switch (this.style) {
        case FillStyle.solid: return this.color;
        case FillStyle.quickGradient: return this.quickGradParams.create(ctx, b, this.color);
        case FillStyle.gradient: return this.gradParams.stopColors.length > 0 ? this.gradParams.create(ctx, b) : this.color;
    }
    return null;
};

// Fills the current path; returns false when nothing is filled.
BrushStyle.prototype.fill = function (ctx, b) {
    var f = this.getFill(ctx, b);
    if (f === null)
        return false;
    ctx.fillStyle = f;
    ctx.fill();
    return true;
};
