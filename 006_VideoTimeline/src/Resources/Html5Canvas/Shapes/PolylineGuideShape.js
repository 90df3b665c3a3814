// A line guide named by events; not drawn in the page.
function PolylineGuideShape() {
    PolylineGuideShape.baseConstructor.call(this);
    this.isGuide = true;
}

KevLinDev.extend(PolylineGuideShape, PolylineShape);
