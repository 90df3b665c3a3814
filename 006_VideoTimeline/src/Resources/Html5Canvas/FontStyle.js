// Font of a text shape; the brush colours the letters.
function FontStyle() {
    this.name = 'Arial';
    this.bold = false;
    this.italic = false;
    this.underline = false;
    this.strikeout = false;
    this.brushStyle = new BrushStyle();
    this.brushStyle.style = FillStyle.solid;
    this.brushStyle.color = 'rgba(0,0,0,1)';
}

// The canvas font for a height in pixels.
FontStyle.prototype.toCanvasFont = function (px) {
    return (this.italic ? 'italic ' : '') + (this.bold ? 'bold ' : '') + Math.max(1, px) + 'px "' + this.name + '"';
};
