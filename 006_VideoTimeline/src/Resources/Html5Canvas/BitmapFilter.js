// Base of the image filters: process(img) returns the filtered picture (a canvas).
function BitmapFilter() {
}

BitmapFilter.prototype.newCanvas = function (img) {
    var c = document.createElement('canvas');
    c.width = img.naturalWidth || img.width;
    c.height = img.naturalHeight || img.height;
    c.getContext('2d').drawImage(img, 0, 0);
    return c;
};

BitmapFilter.prototype.process = function (img) {
    return img;
};
