// Chroma key: green or blue pixels become transparent; the alpha bounds soften the edge.
var ChromaKeyType = { none: 0, keyGreen: 1, keyBlue: 2 };

function ChromaKeyParams() {
    ChromaKeyParams.baseConstructor.call(this);
    this.chromaType = ChromaKeyType.keyGreen;
    this.alphaFuncLowBound = 20;
    this.alphaFuncUpperBound = 80;
    this.softenGreen = 0;
}

KevLinDev.extend(ChromaKeyParams, BitmapFilter);

ChromaKeyParams.prototype.process = function (img) {
    var c = this.newCanvas(img);
    if (this.chromaType === ChromaKeyType.none)
        return c;
    var cx = c.getContext('2d'), d;
    try {
        d = cx.getImageData(0, 0, c.width, c.height);
    } catch (e) {
        return img;
    }
    var px = d.data, lo = this.alphaFuncLowBound, hi = Math.max(lo + 1, this.alphaFuncUpperBound), key = this.chromaType === ChromaKeyType.keyGreen ? 1 : 2;
    for (var i = 0; i < px.length; i += 4) {
        var k = px[i + key] - Math.max(px[i], px[i + 3 - key]);
        if (k > lo)
            px[i + 3] = Math.round(px[i + 3] * Math.max(0, 1 - (k - lo) / (hi - lo)));
    }
    cx.putImageData(d, 0, 0);
    return c;
};
