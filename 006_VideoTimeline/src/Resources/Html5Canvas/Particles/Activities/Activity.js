// Base of the emitter activities.
function Activity() {
}

Activity.prototype.update = function (emitter, dt) {
};
