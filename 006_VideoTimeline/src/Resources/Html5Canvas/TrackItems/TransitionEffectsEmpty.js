// Transitions when no items overlap: the item is drawn as it is.
var Transition = {};
['none', 'fade', 'wipeLeft', 'wipeRight', 'slideLeft', 'slideRight', 'slideUp', 'slideDown', 'slideDiagonalUpperLeft', 'slideDiagonalUpperRight', 'slideDiagonalLowerLeft', 'slideDiagonalLowerRight', 'slideSplitHorizontal', 'slideSplitVertical', 'rollUpperRight', 'rollLowerRight', 'rollLowerUp', 'rollLowerDown', 'stretchCenter', 'stretchUpperLeft', 'stretchUpperRight', 'stretchLowerLeft', 'stretchLowerRight', 'growCenter', 'growUpperLeft', 'growUpperRight', 'growLowerLeft', 'growLowerRight', 'blindHorizUp', 'blindHorizDown', 'blindVertLeft', 'blindVertRight', 'blinds', 'splitHorizontalOpen', 'splitHorizontalClose', 'splitVerticalOpen', 'splitVerticalClose', 'symmetricIn', 'symmetricOut', 'symmetricLeft', 'symmetricRight', 'wheel2Axis', 'wheel3Axis', 'wheel4Axis', 'wheel8Axis', 'iris', 'spiral', 'swirl', 'pixelate', 'checkerBoard', 'barnDoor', 'clockWise', 'counterClockWise', 'circleIn', 'circleOut', 'diagonal', 'horizontalBars', 'verticalBars', 'horizontalSweep', 'verticalSweep', 'turnFromCenter', 'turnSpiralUp', 'turnSpiralDown', 'spin'].forEach(function (n, i) { Transition[n] = i; });

var TransitionEffects = {
    apply: function (ctx, source, item, t, drawItem) {
        drawItem();
    }
};
