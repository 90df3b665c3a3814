/*
 * Compile-time keys whose values equal their names. All but the first and the last belong to the
 * export settings. Because each key is looked up by exact string, its value must match the entry
 * name character for character.
 */
namespace Licensing
{
    /// <summary>
    /// Names of the Html5ExportSettings entries, looked up through StringManager.GetString.
    /// </summary>
    internal static class StringConstant
    {
        internal const string modelItemsElement = "modelItemsElement";
        /// <summary>
        /// Two keys use the prefix ExportSetting while the rest use ExportSettings. The values are
        /// the real entry names, so this difference must stay even if the constants are renamed.
        /// </summary>
        internal const string ExportSettingSkinStyle = "ExportSettingSkinStyle";
        internal const string ExportSettingHtml5CopyUsedImages = "ExportSettingHtml5CopyUsedImages";
        internal const string ExportSettingsCopyUsedAudios = "ExportSettingsCopyUsedAudios";
        internal const string ExportSettingsPreserveAspectRatio = "ExportSettingsPreserveAspectRatio";
        internal const string ExportSettingsTargetSubdirectory = "ExportSettingsTargetSubdirectory";
        internal const string ExportSettingsJavascriptSubdirectory = "ExportSettingsJavascriptSubdirectory";
        internal const string ExportSettingsImagesSubdirectory = "ExportSettingsImagesSubdirectory";
        internal const string ExportSettingsSoundsSubdirectory = "ExportSettingsSoundsSubdirectory";
        internal const string ExportSettingsIndexPageSubdirectory = "ExportSettingsIndexPageSubdirectory";
        internal const string ExportSettingsCustomer = "ExportSettingsCustomer";
        internal const string ExportSettingsLast = "ExportSettingsLast";
        /// <summary>
        /// Width and height are kept as two separate keys, so each is looked up on its own.
        /// </summary>
        internal const string ExportSettingsWidth = "ExportSettingsWidth";
        internal const string ExportSettingsHeight = "ExportSettingsHeight";
        internal const string MetroSkin = "MetroSkin";
    }
}
