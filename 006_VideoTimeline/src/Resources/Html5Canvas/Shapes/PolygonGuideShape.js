// A polygon guide named by events; not drawn in the page.
function PolygonGuideShape() {
    PolygonGuideShape.baseConstructor.call(this);
    this.isGuide = true;
}

KevLinDev.extend(PolygonGuideShape, PolygonShape);
