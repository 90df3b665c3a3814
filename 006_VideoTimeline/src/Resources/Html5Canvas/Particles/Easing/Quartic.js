// Quartic Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseQuartic(p) {
    return p * p * p * p;
}
