// Calls a function with the emitter and the step on every update.
function UpdateOnFrame(callback) {
    UpdateOnFrame.baseConstructor.call(this);
    this.callback = callback;
}

KevLinDev.extend(UpdateOnFrame, Activity);

UpdateOnFrame.prototype.update = function (emitter, dt) {
    if (this.callback)
        this.callback(emitter, dt);
};
