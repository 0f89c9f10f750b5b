/*
 * Paints a PanelControl with a named skin element. Under the Skin style, CreatePainter returns
 * SkinGroupObjectPainterEx, which hands border drawing to CustomBorderPainter, and that painter
 * fetches the element by name from the current skin. ResumeLayout also copies the element's back
 * color onto the panel and most of its child controls.
 */
using System.Drawing;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.LookAndFeel;

namespace PriraRio
{
    public class Panel_Skinned : PanelControl
    {
        string _strSkinItemName = "";
        public Panel_Skinned()
        {
        }
        public string SkinItemName
        {
            get { return _strSkinItemName; }
            set { _strSkinItemName = value; }
        }

        /// <summary>
        /// Declared with new, so it runs only through a Panel_Skinned reference, as in
        /// PerformanceOptimization's designer code; a call through a base-typed reference skips the
        /// recoloring.
        /// </summary>
        public new void ResumeLayout(bool performLayout)
        {
            base.ResumeLayout(performLayout);
            SkinElement thisSkin = CommonSkins.GetSkin(this.LookAndFeel)[_strSkinItemName];
            if (thisSkin != null)
            {
                foreach (Control item in Controls)
                {
                    // Exact type comparison: only plain ComboBoxEdit and PanelControl children
                    // keep their colors, while subclasses of them are recolored.
                    if (item.GetType() != typeof(ComboBoxEdit) && item.GetType() != typeof(PanelControl))
                        item.BackColor = thisSkin.Color.BackColor;
                }
                BackColor = thisSkin.Color.BackColor;
            }
        }                       

        protected override ObjectPainter CreatePainter()
        {
            // The named skin element is used only under the Skin active style; every other
            // style paints with the default painter.
            if (LookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin)
                return new SkinGroupObjectPainterEx(this, LookAndFeel, _strSkinItemName);
            else
                return base.CreatePainter();
        }
    }


    public class CustomBorderPainter : SkinGroupBorderPainter
    {
        string _strSkinItemName = "";
        public CustomBorderPainter(SkinGroupObjectPainter groupPainter, ISkinProvider provider, string strSkinItemName) : base(groupPainter, provider)
        {
            _strSkinItemName = strSkinItemName;
        }
        protected override SkinElement GetPanelSkinElement(GroupObjectInfoArgs info)
        {
            // A null or empty name falls back to the base element lookup.
            if (_strSkinItemName != null && _strSkinItemName!="")
                return CommonSkins.GetSkin(Provider)[_strSkinItemName];
            else
                return base.GetPanelSkinElement(info);
        }
    }

    class SkinGroupObjectPainterEx : SkinGroupObjectPainter
    {
        string _strSkinItemName = "";

        public SkinGroupObjectPainterEx(IPanelControlOwner owner, ISkinProvider provider, string strSkinItemName) 
            : base(owner, provider, "") 
        {
            _strSkinItemName = strSkinItemName;
        }

        protected override ObjectPainter GetBorderPainter(ObjectInfoArgs e)
        {
            if (_strSkinItemName!="")
                return new CustomBorderPainter(this, Provider, _strSkinItemName);
            else
                return base.GetBorderPainter(e);
        }
    }

}
