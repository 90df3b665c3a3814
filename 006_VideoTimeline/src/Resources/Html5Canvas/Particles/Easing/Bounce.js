// Bounce Flint easing, as an ease-in curve over 0..1 (EasingFunction builds the other types).
function FlintEaseBounce(p) {
    return Easing.easeInBounce(p);
}
