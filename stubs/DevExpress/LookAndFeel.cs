// Stand-in for DevExpress.LookAndFeel (UserLookAndFeel, DefaultLookAndFeel, LookAndFeelStyle) and
// DevExpress.Skins (Skin): skins are plain stored names; nothing is repainted.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Skin }

    /// <summary>Look of a control: a stored skin name and style, falling back to its parent's.</summary>
    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null) { UseDefaultLookAndFeel = false, SkinName = "DevExpress Style" };
        string skinName = "";
        LookAndFeelStyle style = LookAndFeelStyle.Skin;

        public UserLookAndFeel(object owner) { Owner = owner; UseDefaultLookAndFeel = true; }

        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }

        public object Owner { get; private set; }
        public bool UseDefaultLookAndFeel { get; set; }
        public UserLookAndFeel ParentLookAndFeel { get; set; }

        public string SkinName
        {
            get { return skinName; }
            set { skinName = value ?? ""; }
        }

        public LookAndFeelStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>The skin in effect: the parent's, the default's when this one follows it, else its own.</summary>
        public string ActiveSkinName
        {
            get
            {
                if (ParentLookAndFeel != null) return ParentLookAndFeel.ActiveSkinName;
                if (UseDefaultLookAndFeel && this != defaultLookAndFeel) return defaultLookAndFeel.ActiveSkinName;
                return skinName;
            }
        }

        public void SetSkinStyle(string skinName)
        {
            style = LookAndFeelStyle.Skin;
            if (this != defaultLookAndFeel) UseDefaultLookAndFeel = false;
            SkinName = skinName;
        }
    }

    /// <summary>Component whose LookAndFeel is the application's default look.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public class Skin
    {
    }
}
