// A particle effect built in the editor; the export puts its values in place of the <...> marks.
function Event<ParticleName>() {
    Event<ParticleName>.baseConstructor.call(this);
    this.renderer.particleType = ParticleType.<particletype>;
    this.renderer.compOp = '<compop>';
    this.isImageCounter = <isimagecounter>;
    this.runAheadTime = <runahead>;
}

KevLinDev.extend(Event<ParticleName>, EventFlintParticles);

Event<ParticleName>.prototype.beforeStart = function () {
    this.emitter.x = <x>;
    this.emitter.y = <y>;
    this.emitter.rotation = <rotation>;
    this.emitter.counter = new Steady(50);
    <beforestart>
};
