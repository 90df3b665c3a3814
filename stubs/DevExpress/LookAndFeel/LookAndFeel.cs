// Stands in for DevExpress.LookAndFeel and DevExpress.Skins.SkinManager: lists the skin names and keeps
// the chosen one (plain WinForms draws no skins).
using System.ComponentModel;
using System.Linq;

namespace DevExpress.LookAndFeel
{
    /// <summary>One skin for the whole program: every look-and-feel object reads and sets the same name.</summary>
    public class UserLookAndFeel
    {
        static string skinName = "Default";
        public string SkinName { get => skinName; set => skinName = value; }
        public string ActiveSkinName => skinName;
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        internal SkinContainer(string skinName) { SkinName = skinName; }
        public string SkinName { get; }
    }

    /// <summary>The skins a look and feel can be set to.</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        public SkinContainer[] Skins { get; } = new[] { "DevExpress Style", "Office 2013", "MetroSkin", "Black", "Blue", "Caramel" }
            .Select(name => new SkinContainer(name)).ToArray();
    }
}
