// A rectangular guide area named by events; not drawn in the page.
function AreaGuideShape() {
    AreaGuideShape.baseConstructor.call(this);
    this.isGuide = true;
}

KevLinDev.extend(AreaGuideShape, RectangleShape);
