namespace Lorbefen.MediaGis.StringManager {
    
    /// <summary>
    /// Looks a string up by its name in the Strings resources; a name with no entry stands for itself.
    /// </summary>
    public static class StringManager {
        
        public static string GetString(string name) {
            return Strings.ResourceManager.GetString(name, Strings.Culture) ?? name;
        }
    }
}
