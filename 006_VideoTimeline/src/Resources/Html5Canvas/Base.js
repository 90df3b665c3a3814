// HTML5 canvas engine: class inheritance used by every engine script and by the generated animation.
var KevLinDev = {};

// Makes subClass inherit baseClass; the subclass constructor calls subClass.baseConstructor.call(this, ...).
KevLinDev.extend = function (subClass, baseClass) {
    function Inheritance() { }
    Inheritance.prototype = baseClass.prototype;
    subClass.prototype = new Inheritance();
    subClass.prototype.constructor = subClass;
    subClass.baseConstructor = baseClass;
    subClass.superClass = baseClass.prototype;
};
