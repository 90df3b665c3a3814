// Base of the particle initializers.
function Initializer() {
}

Initializer.prototype.initialize = function (emitter, p) {
};
