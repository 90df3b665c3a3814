namespace VideoTimeline
{
    /// <summary>
    /// Names of the data fields a project can bind (text, image and audio fields of the fields
    /// settings file) and the element and attribute names of that file.
    /// </summary>
    public static class Resource
    {
        public const string GeoCodingDataTypeAddressName = "Address";
        public const string GeoCodingDataTypeAddressPartsStreetTypeName = "StreetType";
        public const string GeoCodingDataTypeAddressPartsStreetName = "Street";
        public const string GeoCodingDataTypeAddressPartsHouseTypeName = "HouseType";
        public const string GeoCodingDataTypeAddressPartsHouseName = "House";
        public const string GeoCodingDataTypeAddressPartsSubHouseTypeName = "SubHouseType";
        public const string GeoCodingDataTypeAddressPartsSubHouseName = "SubHouse";
        public const string GeoCodingDataTypeAddressPartsPlotTypeName = "PlotType";
        public const string GeoCodingDataTypeAddressPartsPlotName = "Plot";
        public const string GeoCodingDataTypeAddressPartsStreetTypePrefixFormatName = "StreetTypePrefix{0}";
        public const string AnnotationValueFieldFormatName = "Annotation{0}";
        public const string VideoCaptureDeviceName = "VideoCaptureDevice";
        public const string VideoCaptureDirectionName = "VideoCaptureDirection";
        public const string ImagePartIndexFormatName = "Image{0}";
        public const string AudioNameName = "AudioName";
        public const string TextValue = "Text";
        public const string ImageValue = "Image";
        public const string SoundValue = "Sound";
        public const string VideoValue = "Video";
        public const string ValueName = "Value";
    }
}
