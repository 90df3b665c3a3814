// Emits like Steady from rateMax, lowering the rate while the frame rate stays under targetFrameRate.
function PerformanceAdjusted(rateMin, rateMax, targetFrameRate) {
    PerformanceAdjusted.baseConstructor.call(this, rateMax, rateMax);
    this.floor = rateMin || 0;
    this.targetFrameRate = targetFrameRate || 24;
}

KevLinDev.extend(PerformanceAdjusted, Steady);

PerformanceAdjusted.prototype.updateEmitter = function (emitter, dt) {
    if (dt > 1 / this.targetFrameRate && this.rateMax > this.floor)
        this.rateMin = this.rateMax = Math.max(this.floor, this.rateMax * 0.9);
    return Steady.prototype.updateEmitter.call(this, emitter, dt);
};
