// Circular Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseCircular(p) {
    return 1 - Math.sqrt(1 - p * p);
}
