// Outline of a shape.
var LineStyle = { none: 0, solid: 1, useDashStyle: 2 };
var LineCap = { butt: 'butt', round: 'round', square: 'square' };
var LineJoin = { miter: 'miter', round: 'round', bevel: 'bevel' };

function PenStyle() {
    this.style = LineStyle.solid;
    this.color = 'rgba(0,0,0,1)';
    this.thickness = 1;
    this.lineCap = LineCap.butt;
    this.lineJoin = LineJoin.miter;
    this.miterLimit = 10;
}

// Strokes the current path; returns false when the pen draws nothing.
PenStyle.prototype.stroke = function (ctx) {
    if (this.style === LineStyle.none)
        return false;
    ctx.strokeStyle = this.color;
    ctx.lineWidth = this.thickness;
    ctx.lineCap = this.lineCap;
    ctx.lineJoin = this.lineJoin;
    ctx.miterLimit = this.miterLimit;
    ctx.setLineDash(this.style === LineStyle.useDashStyle ? [this.thickness * 3, this.thickness * 2] : []);
    ctx.stroke();
    return true;
};
