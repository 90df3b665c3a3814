// Outline and glow colours of a shape's text.
var OutlineEffect = { noOutline: 0, none: 1, singleOutline: 2, doubleOutline: 3, textGlow: 4, gradientOutline: 5, justOutline: 6, doubleTextGlow: 7 };

function TextGlow() {
    this.outlineColor1 = 'rgba(0,0,0,1)';
    this.outlineColor2 = 'rgba(255,255,255,1)';
    this.thickness1 = 2;
    this.thickness2 = 4;
}
