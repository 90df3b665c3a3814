// A warped image; the page draws it plainly over its box.
function ImageWarpShape() {
    ImageWarpShape.baseConstructor.call(this);
}

KevLinDev.extend(ImageWarpShape, ImageShape);
