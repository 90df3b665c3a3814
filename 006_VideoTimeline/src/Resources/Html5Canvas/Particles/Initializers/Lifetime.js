// Sets the lifetime in seconds between min and max.
function Lifetime(minLifetime, maxLifetime) {
    this.min = minLifetime;
    this.max = maxLifetime === undefined ? minLifetime : maxLifetime;
}

KevLinDev.extend(Lifetime, Initializer);

Lifetime.prototype.initialize = function (emitter, p) {
    p.lifetime = Flint.random(this.min, this.max);
};
