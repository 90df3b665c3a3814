// An elliptic guide named by events; not drawn in the page.
function EllipseGuideShape() {
    EllipseGuideShape.baseConstructor.call(this);
    this.isGuide = true;
}

KevLinDev.extend(EllipseGuideShape, EllipseShape);
