/*
 * Shows one column per network device in a table layout: a caption in the top row, a half-circle
 * gauge of upload usage in the middle row and, when the device supplies a handler, a button in the
 * bottom row. Assigning ListDeviceUsage drives everything. UpdateUX compares the incoming devices
 * by ID with the gauges already shown, sets the needle of each known device and builds a new
 * column for each unseen one. It then re-divides the column widths and drops the gauge items of
 * devices no longer listed. State is shared through two maps, device ID to gauge and gauge to
 * layout item, and the Load handler must have built the rows before the first list is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Core.Base;
using System.Drawing;
using MibeNo;

namespace PriraRio
{
    public partial class DeviceUsage : XtraUserControl, IDeviceUsage
    {
        #region GlobalStuff

        /// <summary>
        /// Indexes of the three rows added in DeviceUsage_Load; every device column places its
        /// caption, gauge and button at these rows, and UpdateRowHeights sizes them.
        /// </summary>
        const int iTextRow = 0;
        const int iGaugeRow = 1;
        const int iButtonRow = 2;

        DeviceUsageType _deviceUsageType = DeviceUsageType.eUpload;

        /// <summary>
        /// Last list given to ListDeviceUsage; UpdateUX walks it on every assignment and skips null
        /// entries.
        /// </summary>
        List<IDeviceUsageInfo> _listIDeviceUsageInfo;

        Dictionary<int, CircularGauge> _dictionaryDeviceIDtoDisplayObject = new Dictionary<int, CircularGauge>(); // This contains the dictionary between deviceusageinfo object and the display object 
        Dictionary<CircularGauge, LayoutControlItem> _dictionaryCircularGaugeToLayoutControlItem = new Dictionary<CircularGauge, LayoutControlItem>(); // This is so we can find the layoutcontrolitem control without enumerating all layoutcontrolitems


        #endregion
        #region ConstructionStuff

        /// <summary>
        /// Table mode is set here, after InitializeComponent, so the row and column definitions
        /// changed in the Load handler and by NewUXItem apply to the root group.
        /// </summary>
        public DeviceUsage()
        {
            InitializeComponent();

            layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
        }

        /// <summary>
        /// Wired to Load in the designer. Clears the layout items and replaces the starting
        /// definitions with three new rows, which the row constants index; the sizes are applied at
        /// once so the empty table already has its 20/60/20 split.
        /// </summary>
        private void DeviceUsage_Load(object sender, EventArgs e)
        {
            layoutControl1.Clear();
            layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.RemoveAt(0);
            layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.RemoveAt(0);
            layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.RemoveAt(0);
            layoutControlGroup1.OptionsTableLayoutGroup.AddRow();
            layoutControlGroup1.OptionsTableLayoutGroup.AddRow();
            layoutControlGroup1.OptionsTableLayoutGroup.AddRow();


            UpdateColumnAndRowSizes();
        }

        #endregion
        #region Properties

        public DeviceUsageType DeviceUsageDisplay
        {
            get { return _deviceUsageType; }
            set { _deviceUsageType = value; }
        }


        /// <summary>
        /// Write-only; each assignment re-runs the full comparison in UpdateUX, so the caller must
        /// pass every current device each time, because a device left out has its gauge removed.
        /// </summary>
        public List<IDeviceUsageInfo> ListDeviceUsage
        {
            set
            {
                _listIDeviceUsageInfo = value;

                UpdateUX();

            }
        }


        #endregion
        #region UpdateUXStuff

        /// <summary>
        /// BeginUpdate and EndUpdate bracket both passes so the group recalculates its layout once,
        /// after all widths and heights are set, rather than after each definition changes.
        /// </summary>
        void UpdateColumnAndRowSizes()
        {
            this.layoutControlGroup1.BeginUpdate();

            UpdateColumnWidths();

            UpdateRowHeights();

            this.layoutControlGroup1.EndUpdate();



        }

        void UpdateColumnWidths()
        {

            foreach(ColumnDefinition columnDefinition in layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions)
            {
                columnDefinition.SizeType = SizeType.Percent;
                // Integer division spreads 100 percent evenly: 3 columns get 33 each (99 in
                // total), 7 get 14 each; with no columns the loop body never runs, so there is no
                // division by zero.
                columnDefinition.Width = 100 / layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.Count;

            }

        }

        void UpdateRowHeights()
        {


                // The gauge row takes three times the height of the caption and button rows; these
                // indexers rely on the rows added in the Load handler.
                layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[iTextRow].SizeType = SizeType.Percent;
                layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[iTextRow].Height =  20f;




                layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[iGaugeRow].SizeType = SizeType.Percent;
                layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[iGaugeRow].Height = 60f;



                layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[iButtonRow].SizeType = SizeType.Percent;
                layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[iButtonRow].Height = 20f;



        }





        /// <summary>
        /// Builds one device's column: adds a table column, then places a caption, a gauge and an
        /// optional button in it, and records the gauge in both maps so later lists can update or
        /// remove it. A null entry adds nothing.
        /// </summary>
        void NewUXItem(IDeviceUsageInfo deviceUsageInfo)
        {
            if (deviceUsageInfo != null)
            {
                // The column is added before the items are placed, so the new column's index is
                // ColumnDefinitions.Count - 1 when it is read below.
                layoutControlGroup1.OptionsTableLayoutGroup.AddColumn();




                // The gauge is a GaugeControl hosting one circular gauge; AddDefaultElements
                // supplies the scale, background layer and needle that the indexers below read at
                // position 0.
                GaugeControl aGauge = new GaugeControl();
                CircularGauge aCircularGauge = aGauge.AddCircularGauge();
                LayoutControlItem aLayoutControlItemGauge = new LayoutControlItem();
                aLayoutControlItemGauge.SizeConstraintsType = SizeConstraintsType.Custom;
                aLayoutControlItemGauge.FillControlToClientArea = true;


                aCircularGauge.AddDefaultElements();
                aCircularGauge.AutoSize = DevExpress.Utils.DefaultBoolean.True;
                aGauge.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                aGauge.LookAndFeel.UseDefaultLookAndFeel = false;
                aGauge.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

                aGauge.BackColor = deviceUsageInfo.ColorKey;
                aGauge.Name = "gaugeControl" + layoutControlGroup1.Items.Count;
                aCircularGauge.BackgroundLayers[0].ShapeType = BackgroundLayerShapeType.CircularQuarter1;

                ArcScaleComponent scale = aCircularGauge.Scales[0];
                scale.AppearanceTickmarkText.Font = new Font("Arial Narrow", 11, FontStyle.Bold);
                scale.AppearanceTickmarkText.TextBrush = new SolidBrushObject("Color:#C0C0FF");

                // With the 0 to 100 range set below and seven major ticks, labels fall every
                // 100/6, about 16.67, and the F0 format shows them as 0, 17, 33, 50, 67, 83, 100;
                // four minor ticks sit in each gap.
                scale.MajorTickCount = 7;
                scale.MajorTickmark.AllowTickOverlap = true;
                scale.MajorTickmark.FormatString = "{0:F0}";
                scale.MajorTickmark.ShapeOffset = -9f;
                scale.MajorTickmark.ShapeType = TickmarkShapeType.Rectangular5;
                scale.MajorTickmark.TextOffset = -22f;
                scale.MajorTickmark.TextOrientation = LabelOrientation.Rotate270;
                scale.MinorTickCount = 4;
                scale.MinorTickmark.ShapeType = TickmarkShapeType.Special;
                scale.MinValue = 0;
                scale.MaxValue = 100;
                scale.Name = "scale1";
                // The scale runs from -180 to 0 degrees, a sweep of 180 degrees, which matches the
                // quarter-circle background shape chosen above.
                scale.EndAngle = 0;
                scale.StartAngle = -180f;
                // The background layer is bound to the same scale so its position and shape follow
                // it.
                ArcScaleBackgroundLayerComponent aArcScaleBackgroundLayerComponent = aCircularGauge.BackgroundLayers[0];
                aArcScaleBackgroundLayerComponent.ArcScale = scale;
                aArcScaleBackgroundLayerComponent.Name = "bg1";
                aArcScaleBackgroundLayerComponent.ScaleCenterPos = new PointF2D(0.5f, 0.72f);
                aArcScaleBackgroundLayerComponent.ShapeType = BackgroundLayerShapeType.CircularQuarter1;
                aArcScaleBackgroundLayerComponent.Size = new System.Drawing.SizeF(244f, 170f);
                aArcScaleBackgroundLayerComponent.ZOrder = 1000;
                aCircularGauge.Needles[0].ShapeType = NeedleShapeType.Triangular2;


                // Text At Top
                LayoutControlItem aLayoutControlItemIPAddress = new LayoutControlItem();
                aLayoutControlItemIPAddress.SizeConstraintsType = SizeConstraintsType.Custom;
                aLayoutControlItemIPAddress.FillControlToClientArea = true;
                LabelControl mylabelcontrol = new LabelControl();
                mylabelcontrol.Text = deviceUsageInfo.DeviceTypeString;
                mylabelcontrol.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);

                aLayoutControlItemIPAddress.TextVisible = false;
                aLayoutControlItemIPAddress.OptionsTableLayoutItem.ColumnIndex = layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.Count - 1;
                aLayoutControlItemIPAddress.OptionsTableLayoutItem.RowIndex = iTextRow;
                aLayoutControlItemIPAddress.Control = mylabelcontrol;


                // Every item is added to the group only after its column and row indexes are set.
                layoutControlGroup1.AddItem(aLayoutControlItemIPAddress);


                // Gauge Item
                _dictionaryCircularGaugeToLayoutControlItem[aCircularGauge] = aLayoutControlItemGauge;
                aLayoutControlItemGauge.OptionsTableLayoutItem.ColumnIndex = layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.Count - 1;
                aLayoutControlItemGauge.OptionsTableLayoutItem.RowIndex = iGaugeRow;
                aLayoutControlItemGauge.Control = aGauge;
                aLayoutControlItemGauge.TextVisible = false;

                layoutControlGroup1.AddItem(aLayoutControlItemGauge);
                // Keyed by DeviceID, so a later list entry with the same ID updates this gauge
                // instead of adding another column.
                _dictionaryDeviceIDtoDisplayObject[deviceUsageInfo.DeviceID] = aCircularGauge;

                // button item

                if(deviceUsageInfo.SetBandwidthLimits!=null)
                {
                   // Built only when the device supplies a handler, which is attached straight to
                   // the button's Click; a device without one leaves its button-row cell empty.
                   LayoutControlItem aLayoutControlItemButton= new LayoutControlItem();
                   aLayoutControlItemButton.SizeConstraintsType = SizeConstraintsType.Custom;
                    aLayoutControlItemButton.FillControlToClientArea = true;
                    CustomSimpleButton myButton = new CustomSimpleButton();
                    myButton.Text = "SetSpeed1";
                    myButton.Click += deviceUsageInfo.SetBandwidthLimits;
                    aLayoutControlItemButton.OptionsTableLayoutItem.ColumnIndex = layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.Count - 1;
                    aLayoutControlItemButton.OptionsTableLayoutItem.RowIndex = iButtonRow;
                    aLayoutControlItemButton.Control = myButton;
                    aLayoutControlItemButton.TextVisible = false;

                    layoutControlGroup1.AddItem(aLayoutControlItemButton);
                }


            }


        }




        /// <summary>
        /// Applies one usage value to the first scale of a gauge; a null gauge is ignored. The
        /// range is set again before the value so it is read against the same 0 to 100 scale
        /// NewUXItem built.
        /// </summary>
        void UpdateUX(int iDeviceUsage,CircularGauge displayObject)
        {
            if(displayObject!=null)
            {
                var scaleUsage = displayObject.Scales[0];
                scaleUsage.MinValue = 0;
                scaleUsage.MaxValue = 100;
                scaleUsage.Value = iDeviceUsage; 

            }




        }

        /// <summary>
        /// Example: with devices 1 and 2 shown and a new list of 2 and 3, the copy starts as {1,
        /// 2}. Device 2 is found, removed from the copy and given its upload value, and device 3
        /// gets a new column. The copy ends as {1}, so device 1's gauge item and map entries are
        /// removed.
        /// </summary>
        void UpdateUX()
        {

            // A copy, so that striking off each seen ID leaves the live map intact; whatever stays
            // in it belongs to devices missing from the new list.
            Dictionary<int, CircularGauge> dictionaryOldDevices = new Dictionary<int, CircularGauge>(_dictionaryDeviceIDtoDisplayObject);

            foreach(IDeviceUsageInfo deviceUsageInfo in _listIDeviceUsageInfo)
            {
                if(deviceUsageInfo!=null)
                {
                    // If an ID appears twice in one list, the first entry creates the column and
                    // the second finds the map entry just added and sets its value.
                    if(_dictionaryDeviceIDtoDisplayObject.ContainsKey(deviceUsageInfo.DeviceID)) // device still there
                    {
                        dictionaryOldDevices.Remove(deviceUsageInfo.DeviceID); // exists so remove from old set
                        UpdateUX(deviceUsageInfo.CurrentUsageUp, _dictionaryDeviceIDtoDisplayObject[deviceUsageInfo.DeviceID]);

                    }
                    else
                    {
                        NewUXItem(deviceUsageInfo);
                    }
                    
                }
            
            }

            // Widths are recalculated after new columns are added; the removals below take out no
            // columns, so these widths stay valid.
            UpdateColumnAndRowSizes();

            // Only the gauge's layout item is removed here; the caption, button and column stay.
            // The device's map entries go, so a device that comes back gets a new column.
            foreach(int iRemovedDeviceID in dictionaryOldDevices.Keys)
            {
                _dictionaryDeviceIDtoDisplayObject.Remove(iRemovedDeviceID);
            }
            foreach(CircularGauge aRemovedDevice in dictionaryOldDevices.Values)
            {
                if(_dictionaryCircularGaugeToLayoutControlItem.ContainsKey(aRemovedDevice))
                {
                    LayoutControlItem layoutControlItemToRemove = _dictionaryCircularGaugeToLayoutControlItem[aRemovedDevice];
                    if(layoutControlItemToRemove!=null)
                    {
                        // Linear search by reference through the control's items; only the first
                        // match is removed.
                        for(int i = 0;i<layoutControl1.Items.Count();i++)
                        {
                            if(layoutControl1.Items[i]==layoutControlItemToRemove)
                            {
                                layoutControl1.Items.RemoveAt(i);
                                break;
                            }
                        }
                        
                    }
                    // The map entry is dropped even when the stored item was null, so no stale
                    // gauge stays in the map.
                    _dictionaryCircularGaugeToLayoutControlItem.Remove(aRemovedDevice);


                }
            }



        }

        #endregion
    }
}
