// Transitions at the start and end of image items when items overlap. Wipes, slides, stretches,
// grows and circles are drawn as such; any other effect fades.
var Transition = {};
['none', 'fade', 'wipeLeft', 'wipeRight', 'slideLeft', 'slideRight', 'slideUp', 'slideDown', 'slideDiagonalUpperLeft', 'slideDiagonalUpperRight', 'slideDiagonalLowerLeft', 'slideDiagonalLowerRight', 'slideSplitHorizontal', 'slideSplitVertical', 'rollUpperRight', 'rollLowerRight', 'rollLowerUp', 'rollLowerDown', 'stretchCenter', 'stretchUpperLeft', 'stretchUpperRight', 'stretchLowerLeft', 'stretchLowerRight', 'growCenter', 'growUpperLeft', 'growUpperRight', 'growLowerLeft', 'growLowerRight', 'blindHorizUp', 'blindHorizDown', 'blindVertLeft', 'blindVertRight', 'blinds', 'splitHorizontalOpen', 'splitHorizontalClose', 'splitVerticalOpen', 'splitVerticalClose', 'symmetricIn', 'symmetricOut', 'symmetricLeft', 'symmetricRight', 'wheel2Axis', 'wheel3Axis', 'wheel4Axis', 'wheel8Axis', 'iris', 'spiral', 'swirl', 'pixelate', 'checkerBoard', 'barnDoor', 'clockWise', 'counterClockWise', 'circleIn', 'circleOut', 'diagonal', 'horizontalBars', 'verticalBars', 'horizontalSweep', 'verticalSweep', 'turnFromCenter', 'turnSpiralUp', 'turnSpiralDown', 'spin'].forEach(function (n, i) { Transition[n] = i; });

var TransitionEffects = {
    // Draws the item through its transition; p runs 0..1 while the item comes in and 1..0 while it goes.
    apply: function (ctx, source, item, t, drawItem) {
        var lt = t - item.trackStart, rt = item.trackEnd - t, eff = Transition.none, p = 1;
        if (item.transStart !== Transition.none && item.transDuraStart > 0 && lt < item.transDuraStart) {
            eff = item.transStart;
            p = lt / item.transDuraStart;
        } else if (item.transEnd !== Transition.none && item.transDuraEnd > 0 && rt < item.transDuraEnd) {
            eff = item.transEnd;
            p = rt / item.transDuraEnd;
        }
        if (eff === Transition.none || p >= 1) {
            drawItem();
            return;
        }
        var w = source.canvas.width, h = source.canvas.height, T = Transition;
        ctx.save();
        switch (eff) {
            case T.wipeLeft: ctx.beginPath(); ctx.rect(w * (1 - p), 0, w * p, h); ctx.clip(); break;
            case T.wipeRight: ctx.beginPath(); ctx.rect(0, 0, w * p, h); ctx.clip(); break;
            case T.slideLeft: ctx.translate(w * (1 - p), 0); break;
            case T.slideRight: ctx.translate(-w * (1 - p), 0); break;
            case T.slideUp: ctx.translate(0, h * (1 - p)); break;
            case T.slideDown: ctx.translate(0, -h * (1 - p)); break;
            case T.slideDiagonalUpperLeft: ctx.translate(-w * (1 - p), -h * (1 - p)); break;
            case T.slideDiagonalUpperRight: ctx.translate(w * (1 - p), -h * (1 - p)); break;
            case T.slideDiagonalLowerLeft: ctx.translate(-w * (1 - p), h * (1 - p)); break;
            case T.slideDiagonalLowerRight: ctx.translate(w * (1 - p), h * (1 - p)); break;
            case T.stretchCenter: case T.growCenter: ctx.translate(w / 2, h / 2); ctx.scale(p, eff === T.growCenter ? p : 1); ctx.translate(-w / 2, -h / 2); break;
            case T.stretchUpperLeft: case T.growUpperLeft: ctx.scale(p, p); break;
            case T.stretchUpperRight: case T.growUpperRight: ctx.translate(w, 0); ctx.scale(p, p); ctx.translate(-w, 0); break;
            case T.stretchLowerLeft: case T.growLowerLeft: ctx.translate(0, h); ctx.scale(p, p); ctx.translate(0, -h); break;
            case T.stretchLowerRight: case T.growLowerRight: ctx.translate(w, h); ctx.scale(p, p); ctx.translate(-w, -h); break;
            case T.circleIn: case T.circleOut: case T.iris: ctx.beginPath(); ctx.arc(w / 2, h / 2, p * Math.sqrt(w * w + h * h) / 2, 0, Math.PI * 2); ctx.clip(); break;
            default: ctx.globalAlpha = ctx.globalAlpha * p; break;
        }
        drawItem();
        ctx.restore();
    }
};
