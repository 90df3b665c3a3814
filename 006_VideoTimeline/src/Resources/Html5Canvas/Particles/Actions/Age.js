// Ages the particle: its energy falls along the easing and it dies at the end of its lifetime.
function Age(easeCategory, easeType) {
    Age.baseConstructor.call(this);
    this.priority = 10;
    this.energy = FlintEnergy.get(easeCategory === undefined ? EaseCategory.linear : easeCategory, easeType === undefined ? EaseType['in'] : easeType);
}

KevLinDev.extend(Age, ParticleAction);

Age.prototype.update = function (emitter, p, dt) {
    p.age += dt;
    if (p.lifetime > 0 && p.age >= p.lifetime) {
        p.energy = 0;
        p.isDead = true;
    } else if (p.lifetime > 0)
        p.energy = this.energy(p.age, p.lifetime);
};
