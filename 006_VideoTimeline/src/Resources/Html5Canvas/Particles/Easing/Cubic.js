// Cubic Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseCubic(p) {
    return p * p * p;
}
