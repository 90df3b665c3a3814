// Draws particles on the canvas in pixels: dots, stars or images, scaled and turned.
var ParticleType = { dot: 0, star: 1, image: 2 };
var VelocityDirection = { random: 0, backward: 1 };

function Renderer() {
    this.particleType = ParticleType.dot;
    this.compOp = 'lighter';
    this.images = [];
}

Renderer.prototype.draw = function (ctx, particles) {
    ctx.save();
    ctx.setTransform(1, 0, 0, 1, 0, 0);
    ctx.globalCompositeOperation = this.compOp || 'source-over';
    for (var i = 0; i < particles.length; i++) {
        var p = particles[i], a = Flint.alpha(p.color) / 255, r = 2 * p.scale;
        if (a <= 0)
            continue;
        ctx.globalAlpha = a;
        ctx.fillStyle = Flint.toCss(Flint.setAlpha(p.color, 1));
        if (this.particleType === ParticleType.image && this.images.length > 0) {
            var img = this.images[p.index % this.images.length];
            if (img.complete && img.naturalWidth > 0) {
                ctx.setTransform(p.scale, 0, 0, p.scale, p.x, p.y);
                ctx.rotate(p.rotation);
                ctx.drawImage(img, -img.naturalWidth / 2, -img.naturalHeight / 2);
                ctx.setTransform(1, 0, 0, 1, 0, 0);
            }
            continue;
        }
        ctx.beginPath();
        if (this.particleType === ParticleType.star) {
            for (var k = 0; k < 10; k++) {
                var rr = k % 2 === 0 ? r * 2 : r * 0.8, an = p.rotation + k * Math.PI / 5;
                ctx.lineTo(p.x + Math.cos(an) * rr, p.y + Math.sin(an) * rr);
            }
            ctx.closePath();
        } else
            ctx.arc(p.x, p.y, Math.max(0.5, r), 0, Math.PI * 2);
        ctx.fill();
    }
    ctx.restore();
};
