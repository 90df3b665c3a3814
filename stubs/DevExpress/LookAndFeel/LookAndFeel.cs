// Stands in for DevExpress.LookAndFeel: keeps the chosen skin name (plain WinForms draws no skins).
using System.ComponentModel;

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
