// A closed, filled polygon through the points.
function PolygonShape() {
    PolygonShape.baseConstructor.call(this);
    this.textShape = new TextShape();
}

KevLinDev.extend(PolygonShape, ClosedShape);
