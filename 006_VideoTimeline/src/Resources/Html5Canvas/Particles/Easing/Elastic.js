// Elastic Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseElastic(p) {
    return p === 0 || p === 1 ? p : -Math.pow(2, 10 * (p - 1)) * Math.sin((p - 1.075) * 2 * Math.PI / 0.3);
}
