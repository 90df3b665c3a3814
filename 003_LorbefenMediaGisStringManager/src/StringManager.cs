namespace Lorbefen.MediaGis.StringManager {
    
    /// <summary>
    /// Looks a string up by its name in the Strings resources; a name with no entry stands for itself.
    /// </summary>
    public static class StringManager {
        
        /// <summary>
        /// The folder of the help pages: the program's own folder, ending in a separator.
        /// </summary>
        public static string AppHelpPath {
            get {
                return global::System.AppDomain.CurrentDomain.BaseDirectory;
            }
        }
        
        public static string GetString(string name) {
            return Strings.ResourceManager.GetString(name, Strings.Culture) ?? name;
        }
    }
}
