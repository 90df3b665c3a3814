// Exponential Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseExponential(p) {
    return p === 0 ? 0 : Math.pow(2, 10 * (p - 1));
}
