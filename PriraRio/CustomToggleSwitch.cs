/*
 * Two DevExpress customizations: a SimpleButton whose skinned painter draws no focus rectangle,
 * and a ToggleSwitch editor registered under its own name with a repository item that exposes
 * thumb widths shared by every instance. Under the Skin style, CustomSimpleButton builds a
 * SimpleButtonViewInfoEx, which supplies an EditorButtonPainterEx with an empty DrawFocusRect. The
 * static constructors of both RepositoryItemCustomToggleSwitch and CustomToggleSwitch call
 * RegisterCustomToggleSwitch, so the editor info is added as soon as either type is first used.
 * Each CustomToggleSwitch copies GlobalThumbWidth into its Properties when its handle is created.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Internal;
using DevExpress.Utils.Design;
using DevExpress.Utils.Editors;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;

using DevExpress.Data;

namespace PriraRio
{
    [ToolboxItem(true)]
    public class CustomSimpleButton : SimpleButton
    {
        public CustomSimpleButton()
            : base()
        {
        }

        /// <summary>
        /// Only the Skin style gets the custom view info. Other styles keep the base view info and
        /// its normal focus drawing.
        /// </summary>
        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            if (LookAndFeel.Style == LookAndFeelStyle.Skin)
                return new SimpleButtonViewInfoEx(this);
            return base.CreateViewInfo();
        }
    }

    class SimpleButtonViewInfoEx : SimpleButtonViewInfo
    {

        public SimpleButtonViewInfoEx(SimpleButton owner)
            : base(owner)
        {
        }
        protected override EditorButtonPainter GetButtonPainter()
        {
            return new EditorButtonPainterEx(this.LookAndFeel);
        }
    }

    class EditorButtonPainterEx : SkinEditorButtonPainter
    {

        public EditorButtonPainterEx(ISkinProvider provider)
            : base(provider)
        {
        }
        /// <summary>
        /// Left empty so that skinned buttons are painted without a focus rectangle.
        /// </summary>
        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, System.Drawing.Rectangle rect)
        {
        }
    }



 
    [UserRepositoryItem("RegisterCustomToggleSwitch")]
    public class RepositoryItemCustomToggleSwitch : RepositoryItemToggleSwitch
    {
        public const string CustomEditName = "CustomToggleSwitch";

        /// <summary>
        /// Registering in the static constructor adds the editor before the first repository item
        /// is constructed.
        /// </summary>
        static RepositoryItemCustomToggleSwitch()
        {
            RegisterCustomToggleSwitch();
        }

        public RepositoryItemCustomToggleSwitch()
        {
        }


        [System.ComponentModel.Description("This sets the width for the thumb for all instances of this control (-1 is default square). Must recompile after setting this for it to take effect.")]
        public int GlobalThumbWidth
        {
            get
            {
                return CustomToggleSwitch.GlobalThumbWidth;
            }
            set
            {
                // Only positive values or -1 are stored. Zero and other negatives are ignored
                // silently, keeping the previous value. The value lives in a static field, so it
                // applies to every instance.
                if ((value > 0) || value == -1)
                {
                    CustomToggleSwitch.GlobalThumbWidth = value;
                }
            }
        }

        [System.ComponentModel.Description("This sets the width for the space for the thumb for all instances of this control.Forced to be at least 25 % greater than GlobalThumbWidth (-1 is default 2x Thumb width). Must recompile after setting this for it to take effect.")]
        public int GlobalThumbSpaceWidth
        {
            get
            {
                return CustomToggleSwitch.GlobalThumbSpaceWidth;
            }
            set
            {
                // Uses the same acceptance rule as GlobalThumbWidth: a positive value or -1,
                // otherwise the old value stays.
                if ((value > 0) || value == -1)
                {
                    CustomToggleSwitch.GlobalThumbSpaceWidth = value;
                }
            }
        }

        public override string EditorTypeName { get { return CustomEditName; } }
        /// <summary>
        /// Ties CustomEditName to the editor, repository item and view info types, with a stock
        /// ToggleSwitchPainter and no toolbox image.
        /// </summary>
        public static void RegisterCustomToggleSwitch()
        {

            Image img = null;
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName, typeof(CustomToggleSwitch),
                typeof(RepositoryItemCustomToggleSwitch), typeof(CustomToggleSwitchViewInfo),
                new ToggleSwitchPainter(), true, img));
        }
    }

    /// <summary>
    /// A ToggleSwitch whose Properties are a RepositoryItemCustomToggleSwitch, with one thumb width
    /// for all instances (-1 keeps the default).
    /// </summary>
    [ToolboxItem(true)]
    public class CustomToggleSwitch : ToggleSwitch
    {
        /// <summary>
        /// These static fields are shared by all instances, and -1 means no custom width has been
        /// set.
        /// </summary>
        public static int GlobalThumbWidth = -1;
        public static int GlobalThumbSpaceWidth = -1;

        static CustomToggleSwitch()
        {
            RepositoryItemCustomToggleSwitch.RegisterCustomToggleSwitch();
        }

        public override string EditorTypeName { get { return RepositoryItemCustomToggleSwitch.CustomEditName; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomToggleSwitch Properties
        {
            // The cast assumes base.Properties holds a RepositoryItemCustomToggleSwitch. Otherwise
            // it throws InvalidCastException.
            get { return (RepositoryItemCustomToggleSwitch)base.Properties; }
        }

        /// <summary>
        /// Runs after the base handle creation. A positive global width is copied as is, e.g. 20
        /// gives ThumbWidth 20, while -1 gives ThumbWidth 0.
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            Properties.ThumbWidth = GlobalThumbWidth > 0 ? GlobalThumbWidth : 0;
        }
    }

    /// <summary>
    /// Adds nothing to ToggleSwitchViewInfo. It is the view info type named in the editor
    /// registration.
    /// </summary>
    public class CustomToggleSwitchViewInfo : ToggleSwitchViewInfo
    {
        public CustomToggleSwitchViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }
}
