// Stand-in for the DevExpress control library (look-and-feel, skins, painters): written from the callers in this tree.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Utils.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
    public enum ActiveLookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Style and skin name of a control; an unset one follows <see cref="Default"/>.</summary>
    public class UserLookAndFeel : Skins.ISkinProvider, Helpers.IFormLookAndFeel
    {
        string skin;
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel { UseDefaultLookAndFeel = false, Style = LookAndFeelStyle.Skin };
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get => skin ?? (this == Default ? "DevExpress Style" : Default.SkinName); set => skin = value; }
        public Color SkinMaskColor { get; set; }
        public Color SkinMaskColor2 { get; set; }
        public ActiveLookAndFeelStyle ActiveStyle => (ActiveLookAndFeelStyle)(UseDefaultLookAndFeel && this != Default ? Default.Style : Style);
        public void SetSkinStyle(string skinName) { SkinName = skinName; Style = LookAndFeelStyle.Skin; UseDefaultLookAndFeel = false; }
    }

    public class BaseLookAndFeelPainters
    {
        public BaseLookAndFeelPainters(UserLookAndFeel owner) { Owner = owner; }
        public UserLookAndFeel Owner { get; }
        protected virtual ObjectPainter CreateButtonPainter() => new ObjectPainter();
        ObjectPainter button;
        public ObjectPainter Button => button ?? (button = CreateButtonPainter());
    }
    public class UltraFlatLookAndFeelPainters : BaseLookAndFeelPainters
    {
        public UltraFlatLookAndFeelPainters(UserLookAndFeel owner) : base(owner) { }
        protected override ObjectPainter CreateButtonPainter() => new UltraFlatButtonObjectPainter();
    }

    /// <summary>The painter set of each style; callers replace entries through the private field by reflection.</summary>
    public static class LookAndFeelPainterHelper
    {
        static BaseLookAndFeelPainters[] painters = Enum.GetValues(typeof(ActiveLookAndFeelStyle)).Cast<ActiveLookAndFeelStyle>()
            .Select(s => s == ActiveLookAndFeelStyle.UltraFlat ? new UltraFlatLookAndFeelPainters(null) : new BaseLookAndFeelPainters(null)).ToArray();
        public static ActiveLookAndFeelStyle ActualStyle(LookAndFeelStyle style) => (ActiveLookAndFeelStyle)style;
    }
}

namespace DevExpress.LookAndFeel.Helpers
{
    public interface IFormLookAndFeel { }
}

namespace DevExpress.Skins
{
    public interface ISkinProvider { string SkinName { get; } }

    public class SkinColor
    {
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }
    public class SkinElement
    {
        public SkinElement(string name) { Name = name; }
        public string Name { get; }
        public SkinColor Color { get; } = new SkinColor();
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
    }
    public class Skin
    {
        public Skin(string name) { Name = name; }
        public string Name { get; }
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        // A plain skin: every element the code asks for paints in the system's control colours.
        public SkinElement this[string name] { get { name = name ?? ""; if (!elements.TryGetValue(name, out var e)) elements[name] = e = new SkinElement(name); return e; } }
    }
    public static class CommonSkins
    {
        public static Skin GetSkin(ISkinProvider provider) => SkinManager.Default.GetSkin(provider?.SkinName);
    }

    /// <summary>Known skins by name; any name is accepted and gets an empty skin.</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();
        public static void EnableFormSkins() { }
        public Skin GetSkin(string name)
        {
            name = name ?? "";
            if (!skins.TryGetValue(name, out var s)) skins[name] = s = new Skin(name);
            return s;
        }
        // Reads each public type's string[] property named infoProperty: element 0 is a skin name.
        bool RegisterBySkinInfo(Assembly assembly, string infoProperty, bool throwOnError)
        {
            bool any = false;
            foreach (var t in assembly.GetExportedTypes())
                if (t.GetProperty(infoProperty)?.GetValue(Activator.CreateInstance(t)) is string[] info && info.Length > 0) { GetSkin(info[0]); any = true; }
            if (!any && throwOnError) throw new ArgumentException("No skin info in " + assembly.FullName);
            return any;
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
