// An open line through the points.
function PolylineShape() {
    PolylineShape.baseConstructor.call(this);
}

KevLinDev.extend(PolylineShape, OpenedShape);
