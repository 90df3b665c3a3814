// A path that EventAnimate moves shapes along; not drawn in the page.
function AnimationPathShape() {
    AnimationPathShape.baseConstructor.call(this);
    this.isGuide = true;
}

KevLinDev.extend(AnimationPathShape, PolylineShape);
