// Quadratic Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseQuadratic(p) {
    return p * p;
}
