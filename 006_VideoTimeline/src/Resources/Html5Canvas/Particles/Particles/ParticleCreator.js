// Makes particles for emitters, numbered in creation order.
var ParticleCreator = {
    count: 0,
    createParticle: function () {
        var p = new Particle();
        p.index = ParticleCreator.count++;
        return p;
    }
};
