// Back Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseBack(p) {
    return p * p * (2.70158 * p - 1.70158);
}
