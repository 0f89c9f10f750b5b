/*
 * Shows a list of network details as a one-level tree inside a DevExpress TreeList, and swaps the
 * tree for a status message when the status matches certain resource strings. Assigning Networks
 * wraps each INetworkDetails in a DisplayNetworkDetails and rebuilds the bound list.
 * ProcessListForHierarchy then numbers the rows through MainID/SubID and inserts a parent row for
 * each name that occurs more than once. The Load handler tells the tree to nest rows by those two
 * fields. Tree event handlers hide editors on parent rows and on rows that are not connected,
 * block clicks on parent rows outside the Name column, and paint column headers themselves. The
 * interface members keep the host references and route visibility through the host when one is
 * set.
 */
using KillerAddIn;
using ZaldeLio;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TorvoTix
{
    public class SmartAPAddInUX_Dashboard : DevExpress.XtraEditors.XtraUserControl, IAddInUXComponents, ISmartAPUX
    {
        #region   members

        /// <summary>
        /// Set true while the constructor and the Networks setter run, and false once they finish.
        /// </summary>
        bool _bUpdating;
        /// <summary>
        /// The list exactly as the caller passed it; the Networks getter hands back this same
        /// reference.
        /// </summary>
        List<INetworkDetails> _listNetworkDetails = new List<INetworkDetails>();
        /// <summary>
        /// The list bound as the tree's DataSource: one display wrapper per network, plus the
        /// parent rows added by ProcessListForHierarchy.
        /// </summary>
        BindingList<IUXNetworkDetails> _listUXNetworkDetails = new BindingList<IUXNetworkDetails>();
       

        /// <summary>
        /// Null until Initialize runs; SetVisible checks it to choose between the host and this
        /// control's own Visible.
        /// </summary>
        IKillerAddInHost _IKillerAddInHost = null;
        IKillerAddIn _IKillerAddIn = null;

        /// <summary>
        /// Last value assigned to Status, returned unchanged by its getter.
        /// </summary>
        string _status;

        #endregion

        #region   designer members

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlStatusMessage;
        private DevExpress.XtraTreeList.TreeList treeList_Summary;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Score;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MainID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn SubID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Join_Available;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ScoreNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Connected;
        private PriraRio.Panel_Skinned panelControl1;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;

        #endregion

        /// <summary>
        /// The handlers are attached after InitializeComponent, because treeList_Summary is only
        /// created there.
        /// </summary>
        public SmartAPAddInUX_Dashboard()
        {
            _bUpdating = true;

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
          
            // HACK FIX FOR UPDATING CHECKBOX DROPDOWN AND DISABLING AND ENBALING THE DROPDOWN LIST
            this.treeList_Summary.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.TreeList_CustomNodeCellEdit);
            this.treeList_Summary.MouseDown += new MouseEventHandler(this.TreeList_Summary_MouseDown);
            this.treeList_Summary.CustomDrawColumnHeader += TreeList_Summary_CustomDrawColumnHeader;

            _bUpdating = false;
        }

        /// <summary>
        /// Columns whose Tag is the int -1 (Connected, ScoreNumber, SubID and MainID in
        /// InitializeComponent) get an empty caption; every other column has its caption drawn
        /// here. Handled is set so the tree skips its own header painting. If anything throws
        /// first, for example the int cast on a Tag of another type, the catch swallows it and
        /// Handled stays false, so default drawing happens.
        /// </summary>
        private void TreeList_Summary_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            if (e != null)
            {
                try
                {
                    // HACK:: Hide the caption of columns tagged with -1
                    if (e.Column != null && e.Column.Tag != null && (int)e.Column.Tag == -1)
                    {
                        e.Info.Caption = "";
                    }
                    else if (e.Appearance != null && e.Column != null)
                    {
                        e.Appearance.DrawString(e.Cache, e.Column.Caption, e.CaptionRect);
                    }

                    // HACK: Don't let default background override the skinning
                    if (e.Appearance != null)
                    {
                        // This runs after the caption has been drawn; with Handled set below, the
                        // default header background is not painted over the skinned panel.
                        e.Appearance.BackColor = Color.Transparent;
                    }

                    // Mark handled
                    e.Handled = true;
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// NEW: Added to hack DevX TreeList, Stop Parent Nodes from Checking all Child Nodes);
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeList_Summary_MouseDown(object sender, MouseEventArgs e)
        {
            // Handled becomes true only when the clicked node has children and the click lands
            // outside the hierarchy (Name) column. Clicks on a parent row's other cells are
            // therefore swallowed, while its Name cell still takes clicks.
            TreeList tree = sender as TreeList;
            if (tree == null)
                return;

            TreeListHitInfo info = tree.CalcHitInfo(e.Location);
            if (info.Node != null)
            {
                DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = info.Node.HasChildren
                    && !object.ReferenceEquals(info.Column, tree.HierarchyColumn);
            }
        }
        /// <summary>
        /// NEW: Added for hack with Treelist CheckEdit dropdown;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Type.GetType("System.Boolean") is typeof(bool). On parent rows, Boolean and Image
            // columns get a bare RepositoryItem, so no check box or image editor appears there.
            if (e.Column.ColumnType == Type.GetType("System.Boolean") || e.Column.ColumnType == typeof(Image))
            {
                if (e.Node.HasChildren)
                {
                    e.RepositoryItem = new RepositoryItem();
                }
            }

            // CHECKBOXES IN COLUMNS WITH CHECKBOX TYPE;
            if (e.Column.ColumnType == Type.GetType("System.Boolean"))
            {
                // HIDE CHECKBOXES FOR NETWORKS THAT ARE NOT CONNECTED, HACK!!;
                if (e.Column.FieldName == "Connected")
                {
                    try
                    {
                        // The node's Id is used as an index into the bound list. Any exception
                        // from the lookup, such as an index out of range, is swallowed and the
                        // editor is left as it was.
                        var item = _listUXNetworkDetails[e.Node.Id];
                        if (item != null)
                        {
                            if (!item.Connected)
                            {
                                // A row whose Connected is false gets a bare editor, so no check
                                // box is drawn for it.
                                e.RepositoryItem = new RepositoryItem();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // NOW CONFIGURE RepositotyItem BASED ON SPECIFIC COLUMNS;
                if (e.RepositoryItem is RepositoryItemCheckEdit)
                {
                    // Only cells still holding a check editor reach here; the bare items set above
                    // are skipped.
                    RepositoryItemCheckEdit riChkEdit = e.RepositoryItem as RepositoryItemCheckEdit;
                    if (riChkEdit != null)
                    {
                        riChkEdit.CheckBoxOptions.Style = (DevExpress.XtraEditors.Controls.CheckBoxStyle)6;
                        riChkEdit.CheckBoxOptions.SvgImageSize = new Size(10, 10);
                    }
                }
            }
        }

        #region        ISmartAPUX

        /// <summary>
        /// The explicit accessors keep subscribers in private delegate fields, so these events can
        /// only be reached through the ISmartAPUX interface.
        /// </summary>
        event EventHandler<bool> ISmartAPUX.IsOnChanged
        {
            add
            {
                this.IsOnChangedEvent += value;
            }
            remove
            {
                this.IsOnChangedEvent -= value;
            }
        }

        private EventHandler<bool> IsOnChangedEvent;

        event EventHandler<INetworkDetailsAction> ISmartAPUX.Forget
        {
            add
            {
                this.ForgetEvent += value;
            }
            remove
            {
                this.ForgetEvent -= value;
            }
        }

        private EventHandler<INetworkDetailsAction> ForgetEvent;

        event EventHandler<INetworkDetailsAction> ISmartAPUX.Connect
        {
            add
            {
                this.ConnectEvent += value;
            }
            remove
            {
                this.ConnectEvent -= value;
            }
        }

        private EventHandler<INetworkDetailsAction> ConnectEvent;
        #endregion

        #region        IAddInUXComponents

        /// <summary>
        /// Stores the host and the add-in for SetVisible and ignores the third argument. It always
        /// returns true.
        /// </summary>
        bool IAddInUXComponents.Initialize(IKillerAddInHost IkillerAddInHost, IKillerAddIn IkillerAddIn, ZaldeLio.IPrivoTia IprivoTia)
        {
            _IKillerAddInHost = IkillerAddInHost;
            _IKillerAddIn = IkillerAddIn;
            return true;
        }

        /// <summary>
        /// With a host, visibility is handed to the host along with bActive. Without one, only this
        /// control's Visible changes and bActive is not used. Always returns true.
        /// </summary>
        bool IAddInUXComponents.SetVisible(bool bVisible, bool bActive)
        {
            if (_IKillerAddInHost != null)
            {
                _IKillerAddInHost.SetVisible(_IKillerAddIn, bVisible, bActive);
            }
            else
            {
                this.Visible = bVisible;
            }
            return true;
        }

        void IAddInUXComponents.CleanUp()
        {
        }

        void IAddInUXComponents.ShowPage(bool bShow)
        {
        }
        #endregion

        bool ISmartAPUX.IsOn
        {
            get => false;
            set
            {
            }
        }

        /// <summary>
        /// Runs in three passes over the list. First, each row gets MainID equal to its position
        /// and SubID -1, and each name is counted: a name's first occurrence stores -1 and each
        /// repeat adds one, so -1 means the name is unique. Example: names A, B, A leave A at 0 and
        /// B at -1. Second, a new parent row is made per repeated name, with MainID counting on
        /// from the list length, and those rows' SubID points at it. Third, each parent is inserted
        /// before the first row whose score does not exceed the group score.
        /// </summary>
        private void ProcessListForHierarchy(BindingList<IUXNetworkDetails> listUXNetworkDetails)
        {
            // Group the networks by ESSID;
            //   The dict dictNameToCount will count number of duplicates found
            //   The dict dictDuplicatesNameToIUXNetworkDetails will have our parent nodes
            Dictionary<string, int> dictNameToCount = new Dictionary<string, int>();
            Dictionary<string, IUXNetworkDetails> dictDuplicatesNameToIUXNetworkDetails = new Dictionary<string, IUXNetworkDetails>();
            int iMainID = 0;
            foreach (IUXNetworkDetails item in listUXNetworkDetails)
            {
                // Set defaults
                item.MainID = iMainID++;
                item.SubID = -1;

                // Process
                if (dictNameToCount.ContainsKey(item.Name))
                {
                    dictNameToCount[item.Name] = dictNameToCount[item.Name] + 1;
                }
                else
                {
                    dictNameToCount[item.Name] = -1;
                }
            }

            // Now create new items in the list for Parent Nodes and set the children's parent IDs
            int iNextMainID = listUXNetworkDetails.Count;
            List<IUXNetworkDetails> listDuplicates = new List<IUXNetworkDetails>();

            // ToList is there to reach List.ForEach; the bound list itself is not changed in this
            // pass.
            listUXNetworkDetails.ToList().ForEach(item =>
            {
                if (dictNameToCount[item.Name] != -1)
                {
                    if (!dictDuplicatesNameToIUXNetworkDetails.ContainsKey(item.Name))
                    {
                        // With A, B, A as above, the first A creates a parent with MainID 3 and
                        // takes the group score from that first A's ScoreText. Both A rows then
                        // get SubID 3, and B keeps SubID -1.
                        var newItem = new DisplayNetworkDetails(item.Name, -1, -1);
                        newItem.MainID = iNextMainID++;
                        newItem.ScoreText_Group = item.ScoreText;
                        listDuplicates.Add(newItem);
                        dictDuplicatesNameToIUXNetworkDetails[item.Name] = newItem;
                    }

                    item.SubID = dictDuplicatesNameToIUXNetworkDetails[item.Name].MainID;
                }
            });

            // Now determine where to insert into the List
            foreach (IUXNetworkDetails itemUXNetworkDetailsGroup in listDuplicates)
            {
                bool bFound = false;
                for (int k = 0; k < listUXNetworkDetails.Count; k++)
                {
                    int iScoreThis = -1;
                    try
                    {
                        // A score that is missing or not an integer stays -1. Since -1 is at or
                        // below any parsed group score, the parent lands in front of the first
                        // such row.
                        iScoreThis = int.Parse(listUXNetworkDetails[k].ScoreText);
                    }
                    catch (Exception)
                    {
                    }

                    int iScoreCheckAgainst = -1;
                    try
                    {
                        iScoreCheckAgainst = int.Parse(itemUXNetworkDetailsGroup.ScoreText_Group);
                    }
                    catch (Exception)
                    {
                    }

                    if (iScoreThis <= iScoreCheckAgainst)
                    {
                        listUXNetworkDetails.Insert(k, itemUXNetworkDetailsGroup);
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    listUXNetworkDetails.Add(itemUXNetworkDetailsGroup);
                }
            }
        }

        List<INetworkDetails> ISmartAPUX.Networks
        {
            get
            {
                return _listNetworkDetails;
            }
            set
            {
                // The old list is replaced and the bound list cleared before iterating. A null
                // value therefore throws at ForEach with both already changed and _bUpdating still
                // true.
                _bUpdating = true;

                _listNetworkDetails = value;

                _listUXNetworkDetails.Clear();

                _listNetworkDetails.ForEach(item =>
                {
                    // This compares with the literal text "null", not a null reference. It renames
                    // the caller's own objects, since they are edited in place before wrapping.
                    if (item.Name == "null")
                    {
                        item.Name = "Hidden";
                    }
                    _listUXNetworkDetails.Add(new DisplayNetworkDetails(item));
                });

                // Adding hierarchy
                this.ProcessListForHierarchy(_listUXNetworkDetails);

                // DataSource is assigned again on every update and then refreshed, so the tree
                // picks up the inserted parent rows.
                treeList_Summary.DataSource = _listUXNetworkDetails;
                treeList_Summary.RefreshDataSource();

                _bUpdating = false;
            }
        }

        string ISmartAPUX.Status
        {
            get => _status;
            set
            {
                _status = value;
                // The four resource messages (five comparisons) each show their text and hide the
                // tree. Any other value, null included unless a resource is null, clears the label
                // and shows the tree.
                if (_status == Properties.Resources.WifiNotAvailable)
                {
                    labelControlStatusMessage.Text = _status;
                    treeList_Summary.Visible = false;
                }
                else if (_status == Properties.Resources.SmartAPDisabled)
                {
                    labelControlStatusMessage.Text = _status;
                    treeList_Summary.Visible = false;
                }
                else if (_status == Properties.Resources.StartupWait || _status == Properties.Resources.StartupWaitPrivacyRestricted)
                {
                    labelControlStatusMessage.Text = _status;
                    treeList_Summary.Visible = false;
                }
                else if (_status == Properties.Resources.SmartAPNotAvailable)
                {
                    labelControlStatusMessage.Text = _status;
                    treeList_Summary.Visible = false;
                }
                else
                {
                    labelControlStatusMessage.Text = "";
                    treeList_Summary.Visible = true;
                }
            }
        }

        /// <summary>
        /// Passes straight through to the base Control members so the interface can set the parent
        /// and enabled state.
        /// </summary>
        Control ISmartAPUX.Parent
        {
            get => base.Parent;
            set => base.Parent = value;
        }

        bool ISmartAPUX.Enabled
        {
            get => base.Enabled;
            set => base.Enabled = value;
        }

        /// <summary>
        /// Pairs with ProcessListForHierarchy. A row whose SubID equals another row's MainID nests
        /// under it. Every MainID assigned is zero or more, so SubID -1 matches no key and those
        /// rows sit at the root.
        /// </summary>
        private void SmartAPAddIn_Dashboard_Load(object sender, EventArgs e)
        {
            // NOW SETUP SINGLE LEVEL HIERARCHICAL SUPPORT
            this.treeList_Summary.KeyFieldName = "MainID";
            this.treeList_Summary.ParentFieldName = "SubID";
            this.treeList_Summary.OptionsBehavior.PopulateServiceColumns = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the BehaviorManager created in InitializeComponent; the other
            // controls are released through the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Of the columns built here, only six are added to the tree's Columns: Connected, Name
        /// (also the hierarchy column), Score, ScoreText, SubID and MainID. Captions, sizes and
        /// layout come from the resource file through ApplyResources. Nearly every appearance is
        /// transparent so the skinned panel shows through. The Load handler that sets the key and
        /// parent fields is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartAPAddInUX_Dashboard));
            this.labelControlStatusMessage = new DevExpress.XtraEditors.LabelControl();
            this.treeList_Summary = new DevExpress.XtraTreeList.TreeList();
            this.Connected = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Score = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ScoreNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.SubID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.MainID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Join_Available = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new PriraRio.Panel_Skinned();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Summary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList_Summary
            // 
            this.treeList_Summary.Appearance.BandPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.BandPanel.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.Caption.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.Caption.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.Empty.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.FilterPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.FilterPanel.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.FixedLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.FixedLine.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.FooterPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.FooterPanel.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.GroupButton.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.GroupButton.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.GroupFooter.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.GroupFooter.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeList_Summary.Appearance.HeaderPanel.BackColor2")));
            this.treeList_Summary.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.treeList_Summary.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.HeaderPanelBackground.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeList_Summary.Appearance.HeaderPanelBackground.BackColor2")));
            this.treeList_Summary.Appearance.HeaderPanelBackground.BorderColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.HeaderPanelBackground.Options.UseBorderColor = true;
            this.treeList_Summary.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.HorzLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.HotTrackedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.HotTrackedRow.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.OddRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.Preview.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.Preview.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.Row.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeList_Summary.Appearance.Row.BackColor2")));
            this.treeList_Summary.Appearance.Row.BorderColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.Row.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.Row.Options.UseBorderColor = true;
            this.treeList_Summary.Appearance.SelectedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.Separator.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.Separator.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.TopNewRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.TopNewRow.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.TreeLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.TreeLine.Options.UseBackColor = true;
            this.treeList_Summary.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_Summary.Appearance.VertLine.Options.UseBackColor = true;
            this.treeList_Summary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_Summary.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.Connected,
            this.columnName,
            this.Score,
            this.ScoreNumber,
            this.SubID,
            this.MainID});
            this.treeList_Summary.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.treeList_Summary, "treeList_Summary");
            this.treeList_Summary.HierarchyColumn = this.columnName;
            this.treeList_Summary.Name = "treeList_Summary";
            this.treeList_Summary.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList_Summary.OptionsNavigation.UseTabKey = false;
            this.treeList_Summary.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList_Summary.OptionsSelection.UseIndicatorForSelection = true;
            this.treeList_Summary.OptionsView.ShowHorzLines = false;
            this.treeList_Summary.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList_Summary.OptionsView.ShowIndicator = false;
            this.treeList_Summary.OptionsView.ShowVertLines = false;
            this.treeList_Summary.EnableEnhancedScrolling = false;
            // 
            // Connected
            // 
            this.Connected.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.Connected.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("Connected.AppearanceCell.BackColor2")));
            this.Connected.AppearanceCell.BorderColor = System.Drawing.Color.Transparent;
            this.Connected.AppearanceCell.Options.UseBackColor = true;
            this.Connected.AppearanceCell.Options.UseBorderColor = true;
            this.Connected.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.Connected.AppearanceHeader.BackColor2 = ((System.Drawing.Color)(resources.GetObject("Connected.AppearanceHeader.BackColor2")));
            this.Connected.AppearanceHeader.BorderColor = System.Drawing.Color.Transparent;
            this.Connected.AppearanceHeader.Options.UseBackColor = true;
            this.Connected.AppearanceHeader.Options.UseBorderColor = true;
            resources.ApplyResources(this.Connected, "Connected");
            this.Connected.FieldName = "Connected";
            this.Connected.Name = "Connected";
            this.Connected.OptionsColumn.AllowEdit = false;
            this.Connected.OptionsColumn.AllowSize = false;
            this.Connected.OptionsColumn.AllowSort = false;
            this.Connected.OptionsColumn.FixedWidth = true;
            this.Connected.OptionsColumn.ReadOnly = true;
            this.Connected.OptionsColumn.ShowInCustomizationForm = false;
            this.Connected.OptionsColumn.ShowInExpressionEditor = false;
            this.Connected.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.Connected.OptionsFilter.AllowAutoFilter = false;
            this.Connected.OptionsFilter.AllowFilter = false;
            this.Connected.Tag = -1;
            // 
            // columnName
            // 
            this.columnName.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.columnName.AppearanceCell.BackColor2 = ((System.Drawing.Color)(resources.GetObject("columnName.AppearanceCell.BackColor2")));
            this.columnName.AppearanceCell.BorderColor = System.Drawing.Color.Transparent;
            this.columnName.AppearanceCell.Options.UseBackColor = true;
            this.columnName.AppearanceCell.Options.UseBorderColor = true;
            this.columnName.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.columnName.AppearanceHeader.BackColor2 = ((System.Drawing.Color)(resources.GetObject("columnName.AppearanceHeader.BackColor2")));
            this.columnName.AppearanceHeader.BorderColor = System.Drawing.Color.Transparent;
            this.columnName.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("columnName.AppearanceHeader.FontSizeDelta")));
            this.columnName.AppearanceHeader.Options.UseBackColor = true;
            this.columnName.AppearanceHeader.Options.UseBorderColor = true;
            this.columnName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.columnName, "columnName");
            this.columnName.FieldName = "Name";
            this.columnName.Name = "columnName";
            this.columnName.OptionsColumn.AllowEdit = false;
            this.columnName.OptionsColumn.AllowSize = false;
            this.columnName.OptionsColumn.AllowSort = false;
            this.columnName.OptionsColumn.FixedWidth = true;
            this.columnName.OptionsColumn.ReadOnly = true;
            this.columnName.OptionsColumn.ShowInCustomizationForm = false;
            this.columnName.OptionsColumn.ShowInExpressionEditor = false;
            this.columnName.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.columnName.OptionsFilter.AllowAutoFilter = false;
            this.columnName.OptionsFilter.AllowFilter = false;
            // 
            // Score
            // 
            this.Score.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.Score.AppearanceCell.Options.UseBackColor = true;
            this.Score.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.Score.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("Score.AppearanceHeader.FontSizeDelta")));
            this.Score.AppearanceHeader.Options.UseBackColor = true;
            this.Score.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.Score, "Score");
            this.Score.FieldName = "Score";
            this.Score.Name = "Score";
            this.Score.OptionsColumn.AllowEdit = false;
            this.Score.OptionsColumn.AllowSize = false;
            this.Score.OptionsColumn.AllowSort = false;
            this.Score.OptionsColumn.FixedWidth = true;
            this.Score.OptionsColumn.ReadOnly = true;
            this.Score.OptionsColumn.ShowInCustomizationForm = false;
            this.Score.OptionsColumn.ShowInExpressionEditor = false;
            this.Score.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.Score.OptionsFilter.AllowAutoFilter = false;
            this.Score.OptionsFilter.AllowFilter = false;
            // 
            // ScoreNumber
            // 
            this.ScoreNumber.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.ScoreNumber.AppearanceCell.Options.UseBackColor = true;
            this.ScoreNumber.AppearanceCell.Options.UseTextOptions = true;
            this.ScoreNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ScoreNumber.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.ScoreNumber.AppearanceHeader.Options.UseBackColor = true;
            this.ScoreNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.ScoreNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.ScoreNumber, "ScoreNumber");
            this.ScoreNumber.FieldName = "ScoreText";
            this.ScoreNumber.Name = "ScoreNumber";
            this.ScoreNumber.OptionsColumn.AllowEdit = false;
            this.ScoreNumber.OptionsColumn.AllowSize = false;
            this.ScoreNumber.OptionsColumn.AllowSort = false;
            this.ScoreNumber.OptionsColumn.FixedWidth = true;
            this.ScoreNumber.OptionsColumn.ReadOnly = true;
            this.ScoreNumber.OptionsColumn.ShowInCustomizationForm = false;
            this.ScoreNumber.OptionsColumn.ShowInExpressionEditor = false;
            this.ScoreNumber.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.ScoreNumber.OptionsFilter.AllowAutoFilter = false;
            this.ScoreNumber.OptionsFilter.AllowFilter = false;
            this.ScoreNumber.Tag = -1;
            // 
            // SubID
            // 
            this.SubID.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.SubID.AppearanceCell.Options.UseBackColor = true;
            this.SubID.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.SubID.AppearanceHeader.Options.UseBackColor = true;
            resources.ApplyResources(this.SubID, "SubID");
            this.SubID.FieldName = "SubID";
            this.SubID.Name = "SubID";
            this.SubID.OptionsColumn.AllowEdit = false;
            this.SubID.OptionsColumn.AllowSize = false;
            this.SubID.OptionsColumn.AllowSort = false;
            this.SubID.OptionsColumn.FixedWidth = true;
            this.SubID.OptionsColumn.ReadOnly = true;
            this.SubID.OptionsColumn.ShowInCustomizationForm = false;
            this.SubID.OptionsColumn.ShowInExpressionEditor = false;
            this.SubID.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.SubID.OptionsFilter.AllowAutoFilter = false;
            this.SubID.OptionsFilter.AllowFilter = false;
            this.SubID.Tag = -1;
            // 
            // MainID
            // 
            this.MainID.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.MainID.AppearanceCell.Options.UseBackColor = true;
            this.MainID.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.MainID.AppearanceHeader.Options.UseBackColor = true;
            resources.ApplyResources(this.MainID, "MainID");
            this.MainID.FieldName = "MainID";
            this.MainID.Name = "MainID";
            this.MainID.OptionsColumn.AllowEdit = false;
            this.MainID.OptionsColumn.AllowSize = false;
            this.MainID.OptionsColumn.AllowSort = false;
            this.MainID.OptionsColumn.FixedWidth = true;
            this.MainID.OptionsColumn.ReadOnly = true;
            this.MainID.OptionsColumn.ShowInCustomizationForm = false;
            this.MainID.OptionsColumn.ShowInExpressionEditor = false;
            this.MainID.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.MainID.OptionsFilter.AllowAutoFilter = false;
            this.MainID.OptionsFilter.AllowFilter = false;
            this.MainID.Tag = -1;
            // 
            // Join_Available
            // 
            this.Join_Available.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.Join_Available.AppearanceCell.Options.UseTextOptions = true;
            this.Join_Available.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Join_Available.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.Join_Available.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("Join_Available.AppearanceHeader.FontStyleDelta")));
            this.Join_Available.AppearanceHeader.Options.UseFont = true;
            this.Join_Available.AppearanceHeader.Options.UseTextOptions = true;
            this.Join_Available.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.Join_Available, "Join_Available");
            this.Join_Available.FieldName = "Connected";
            this.Join_Available.Name = "Join_Available";
            this.Join_Available.OptionsColumn.AllowSize = false;
            this.Join_Available.OptionsColumn.AllowSort = false;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn2.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn2.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn2.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn2.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Name";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowSize = false;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn3.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn3.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn3.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "UniqueID";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowSize = false;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn4.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn4.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn4.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn4.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "Score";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowSize = false;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn6.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn6.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn6.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn6.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "Open";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.AllowSize = false;
            this.treeListColumn6.OptionsColumn.AllowSort = false;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn7.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn7.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn7.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn7.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "SignalStrength";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowEdit = false;
            this.treeListColumn7.OptionsColumn.AllowSize = false;
            this.treeListColumn7.OptionsColumn.AllowSort = false;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn8.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn8.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn8.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn8.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "xBand";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.OptionsColumn.AllowEdit = false;
            this.treeListColumn8.OptionsColumn.AllowSize = false;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn9.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn9.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn9.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn9.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn9, "treeListColumn9");
            this.treeListColumn9.FieldName = "Class";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.OptionsColumn.AllowEdit = false;
            this.treeListColumn9.OptionsColumn.AllowSize = false;
            // 
            // treeListColumn11
            // 
            this.treeListColumn11.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn11.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.treeListColumn11, "treeListColumn11");
            this.treeListColumn11.FieldName = "SubID";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.OptionsColumn.AllowEdit = false;
            // 
            // treeListColumn12
            // 
            this.treeListColumn12.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.treeListColumn12.AppearanceHeader.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.treeListColumn12, "treeListColumn12");
            this.treeListColumn12.FieldName = "MainID";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.OptionsColumn.AllowEdit = false;
            // 
            // labelControlStatusMessage
            // 
            this.labelControlStatusMessage.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControlStatusMessage.Appearance.FontSizeDelta")));
            this.labelControlStatusMessage.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControlStatusMessage, "labelControlStatusMessage");
            this.labelControlStatusMessage.Name = "labelControlStatusMessage";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControlStatusMessage);
            this.panelControl1.Controls.Add(this.treeList_Summary);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.SkinItemName = "Panel_UserControl";
            // 
            // SmartAPAddInUX_Dashboard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Name = "SmartAPAddInUX_Dashboard";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.SmartAPAddIn_Dashboard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Summary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
