// Drop shadow of a shape or text.
function TextDropShadow() {
    this.visible = false;
    this.offsetX = 4;
    this.offsetY = 4;
    this.thickness = 2;
    this.color = 'rgba(0,0,0,0.5)';
    this.extruded = false;
    this.diffused = false;
}

// Sets the canvas shadow; scale is canvas pixels per real unit.
TextDropShadow.prototype.apply = function (ctx, scale) {
    if (!this.visible)
        return;
    ctx.shadowColor = this.color;
    ctx.shadowOffsetX = this.offsetX * scale;
    ctx.shadowOffsetY = this.offsetY * scale;
    ctx.shadowBlur = this.diffused ? this.thickness * 2 * scale : (this.extruded ? 0 : this.thickness * scale);
};
