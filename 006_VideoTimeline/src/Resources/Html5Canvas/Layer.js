// A drawing layer of an animator item; shapes draw in the order they were pushed.
function Layer(name) {
    this.name = name;
    this.visible = true;
    this.shapes = [];
}
