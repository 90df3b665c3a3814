// A shape drawn as a line, never filled.
function OpenedShape() {
    OpenedShape.baseConstructor.call(this);
}

KevLinDev.extend(OpenedShape, BaseShape);
