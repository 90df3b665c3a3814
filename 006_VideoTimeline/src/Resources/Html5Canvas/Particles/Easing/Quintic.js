// Quintic Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseQuintic(p) {
    return p * p * p * p * p;
}
