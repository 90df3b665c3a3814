// Types the shape's text letter by letter; nothing shows before the event starts.
function EventTypewriterText() {
    EventTypewriterText.baseConstructor.call(this);
    this.applyBeforeStart = true;
}

KevLinDev.extend(EventTypewriterText, EventBase);

EventTypewriterText.prototype.apply = function (pos, t, item) {
    var s = this._shape, text = s.textShape ? s.textShape.text : s.text;
    s.textLen = Math.round((text || '').length * pos);
};
