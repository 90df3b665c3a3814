// The drawing of an animator item: its layers, bottom first.
function Cad() {
    this.layers = [];
}

// Returns {layer, shape} for the first shape with this name, or null.
Cad.prototype.findShapeByName = function (name) {
    if (!name)
        return null;
    for (var i = 0; i < this.layers.length; i++) {
        var l = this.layers[i];
        for (var j = 0; j < l.shapes.length; j++) {
            if (l.shapes[j].name === name)
                return { layer: l, shape: l.shapes[j] };
        }
    }
    return null;
};

Cad.prototype.findLayerByName = function (name) {
    for (var i = 0; i < this.layers.length; i++) {
        if (this.layers[i].name === name)
            return this.layers[i];
    }
    return null;
};
