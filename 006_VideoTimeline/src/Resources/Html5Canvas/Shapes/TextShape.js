// A text in a box. Points 0, 1 and 3 are the top-left, bottom-left and top-right corners.
function TextShape() {
    TextShape.baseConstructor.call(this);
    this.width = 0;
    this.height = 0;
    this.alignment = StringAlignment.near;
    this.lineAlignment = StringAlignment.near;
    this.text = '';
    this.fntHeightPts = 12;
    this.angle = 0;
    this.fontStyle = new FontStyle();
}

KevLinDev.extend(TextShape, ClosedShape);

// Text space: origin at the top-left corner, x to the right, y down, one unit per real unit.
TextShape.prototype.textMatrix = function () {
    var p = this.v.points, p0, p1, p3;
    if (p.length >= 4) {
        p0 = p[0]; p1 = p[1]; p3 = p[3];
    } else {
        var b = this.bounds;
        p0 = new Point(b.xmin, b.ymax); p1 = new Point(b.xmin, b.ymin); p3 = new Point(b.xmax, b.ymax);
    }
    var w = Globals.dist2d(p0, p3) || 1, h = Globals.dist2d(p0, p1) || 1;
    return { m: new MatrixReal((p3.x - p0.x) / w, (p3.y - p0.y) / w, (p1.x - p0.x) / h, (p1.y - p0.y) / h, p0.x, p0.y), w: w, h: h };
};

TextShape.prototype.addPath = function (ctx) {
    var tm = this.textMatrix(), c = [tm.m.apply(0, 0), tm.m.apply(tm.w, 0), tm.m.apply(tm.w, tm.h), tm.m.apply(0, tm.h)];
    ctx.moveTo(c[0].x, c[0].y);
    for (var i = 1; i < 4; i++)
        ctx.lineTo(c[i].x, c[i].y);
    ctx.closePath();
};

TextShape.prototype.drawShape = function (ctx, g, t, time) {
    ctx.beginPath();
    this.addPath(ctx);
    this.brushStyle.fill(ctx, this.bounds);
    this.penStyle.stroke(ctx);
    this.drawText(ctx, g, t);
};

// Splits the text in lines that fit the width w.
TextShape.prototype.wrap = function (ctx, text, w) {
    var out = [], paras = text.replace(/\r/g, '').split('\n');
    for (var i = 0; i < paras.length; i++) {
        var words = paras[i].split(' '), line = '';
        for (var j = 0; j < words.length; j++) {
            var test = line ? line + ' ' + words[j] : words[j];
            if (line && ctx.measureText(test).width > w) {
                out.push(line);
                line = words[j];
            } else
                line = test;
        }
        out.push(line);
    }
    return out;
};

// Draws the letters under the matrix t (real to canvas).
TextShape.prototype.drawText = function (ctx, g, t) {
    var text = this.textLen >= 0 ? this.text.substr(0, this.textLen) : this.text;
    if (!text)
        return;
    var tm = this.textMatrix(), px = g.pointsToReal(this.fntHeightPts), lh = px * 1.15;
    ctx.save();
    t.multiply(tm.m).setTo(ctx);
    ctx.font = this.fontStyle.toCanvasFont(px);
    ctx.textBaseline = 'top';
    var lines = this.wrap(ctx, text, tm.w), total = lines.length * lh;
    var y = this.lineAlignment === StringAlignment.center ? (tm.h - total) / 2 : (this.lineAlignment === StringAlignment.far ? tm.h - total : 0);
    var fill = this.fontStyle.brushStyle.getFill(ctx, new Bounds(0, 0, tm.w, tm.h)) || this.fontStyle.brushStyle.color;
    var oe = this.outlineEffect, outline = oe === OutlineEffect.singleOutline || oe === OutlineEffect.doubleOutline || oe === OutlineEffect.justOutline || oe === OutlineEffect.gradientOutline;
    if (oe === OutlineEffect.textGlow || oe === OutlineEffect.doubleTextGlow) {
        ctx.shadowColor = this.glow.outlineColor1;
        ctx.shadowBlur = this.glow.thickness1 * 2 * g.yScale;
        ctx.shadowOffsetX = ctx.shadowOffsetY = 0;
    }
    for (var i = 0; i < lines.length; i++, y += lh) {
        var lw = ctx.measureText(lines[i]).width;
        var x = this.alignment === StringAlignment.center ? (tm.w - lw) / 2 : (this.alignment === StringAlignment.far ? tm.w - lw : 0);
        if (outline) {
            ctx.lineJoin = 'round';
            if (oe === OutlineEffect.doubleOutline) {
                ctx.strokeStyle = this.glow.outlineColor2;
                ctx.lineWidth = this.glow.thickness2 * 2;
                ctx.strokeText(lines[i], x, y);
            }
            ctx.strokeStyle = this.glow.outlineColor1;
            ctx.lineWidth = this.glow.thickness1 * 2;
            ctx.strokeText(lines[i], x, y);
        }
        if (oe !== OutlineEffect.justOutline) {
            ctx.fillStyle = fill;
            ctx.fillText(lines[i], x, y);
        }
        if (this.fontStyle.underline || this.fontStyle.strikeout) {
            ctx.fillStyle = fill;
            if (this.fontStyle.underline)
                ctx.fillRect(x, y + px * 1.02, lw, Math.max(1, px / 15));
            if (this.fontStyle.strikeout)
                ctx.fillRect(x, y + px * 0.55, lw, Math.max(1, px / 15));
        }
    }
    ctx.restore();
};
