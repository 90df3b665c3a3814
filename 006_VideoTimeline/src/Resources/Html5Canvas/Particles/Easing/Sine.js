// Sine Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseSine(p) {
    return 1 - Math.cos(p * Math.PI / 2);
}
