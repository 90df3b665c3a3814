// Applies another action only to the particles inside a zone.
function ZonedAction(action, zone, invertZone) {
    ZonedAction.baseConstructor.call(this);
    this.action = action;
    this.zone = zone;
    this.invertZone = !!invertZone;
    this.priority = action ? action.priority : 0;
}

KevLinDev.extend(ZonedAction, ParticleAction);

ZonedAction.prototype.frameUpdate = function (emitter, dt) {
    if (this.action && this.action.frameUpdate)
        this.action.frameUpdate(emitter, dt);
};

ZonedAction.prototype.update = function (emitter, p, dt) {
    if (this.action && this.zone.contains(p.x, p.y) !== this.invertZone)
        this.action.update(emitter, p, dt);
};
