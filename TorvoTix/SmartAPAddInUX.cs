/*
 * Shows wireless network details in two DevExpress tree lists, one for authorized and one for
 * available networks, along with an on/off toggle and a status label. The ISmartAPUX.Networks
 * setter splits the incoming INetworkDetails by Authorized and wraps each one in a
 * DisplayNetworkDetails row. ProcessListForHierarchy then sets MainID and SubID so that networks
 * sharing a name sit under a generated group row, and the Load handler makes those fields the
 * trees' key and parent fields. User edits in the Join, Join_Available and Forget cells, and flips
 * of the toggle, are passed on as the Connect, Forget and IsOnChanged events. The _bUpdating flag
 * is shared by the setters and handlers, so changes the code makes itself raise no events.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using KillerAddIn;
using ZaldeLio;
using KillerAPSS;
using KillerList;
using KillerUtils;
using KillerRunnable;
using PriraRio;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;

namespace TorvoTix
{
    public partial class SmartAPAddInUX : DevExpress.XtraEditors.XtraUserControl, IAddInUXComponents, ISmartAPUX
    {
        /// <summary>
        /// The list last assigned through Networks; the getter returns this same reference.
        /// </summary>
        List<INetworkDetails> _listNetworkDetails = new List<INetworkDetails>();

        /// <summary>
        /// Rows bound to the authorized tree. The handlers fetch a row with e.Node.Id as an index
        /// into this list, so they rely on a node's Id matching the row's position here.
        /// </summary>
        BindingList<IUXNetworkDetails> _listAuthorizedNetworkDetails = new BindingList<IUXNetworkDetails>();
        BindingList<IUXNetworkDetails> _listAvailableNetworkDetails = new BindingList<IUXNetworkDetails>();

        /// <summary>
        /// True while this code is changing the toggle or rebinding the lists; the
        /// CellValueChanging and Toggled handlers check it and raise nothing during that time.
        /// </summary>
        Boolean _bUpdating = false;
        public SmartAPAddInUX()
        {
            _bUpdating = true;

            InitializeComponent();

            this.treeList_AuthorizedNetworks.CellValueChanging += TreeList_AuthorizedNetworks_CellValueChanging;
            this.treeList_AvailableNetworks.CellValueChanging += TreeList_AvailableNetworks_CellValueChanging;

            this.treeList_AuthorizedNetworks.CustomNodeCellEdit += TreeList_AuthorizedNetworks_CustomNodeCellEdit;
            this.treeList_AvailableNetworks.CustomNodeCellEdit += TreeList_AvailableNetworks_CustomNodeCellEdit;

            this.treeList_AuthorizedNetworks.MouseDown += new MouseEventHandler(TreeList_MouseDown);
            this.treeList_AvailableNetworks.MouseDown += new MouseEventHandler(TreeList_MouseDown);

            // The toggle's accessible name is the status text when there is one, otherwise the
            // section heading; the Status setter keeps the same rule.
            if (this.labelControlStatusMessage.Text.Length == 0)
            {
                this.toggleSwitch_Enabled.Properties.AccessibleName = this.labelControl1.Text;
            }
            else
            {
                this.toggleSwitch_Enabled.Properties.AccessibleName = this.labelControlStatusMessage.Text;
            }

            this.treeList_AuthorizedNetworks.AccessibleName = this.labelControl2.Text;
            this.treeList_AvailableNetworks.AccessibleName = this.labelControl3.Text;

            _bUpdating = false;
        }

        /// <summary>
        /// Draws a column header by hand and marks it handled, so the default header painting is
        /// skipped. A column whose Tag is the int -1 gets an empty caption. A non-int Tag makes the
        /// cast throw; the empty catch then leaves Handled false, so that header falls back to
        /// default drawing.
        /// </summary>
        void TreeList_Summary_CustomDrawColumnHeader(object sender, DevExpress.XtraTreeList.CustomDrawColumnHeaderEventArgs e)
        {
            if (e != null)
            {
                try
                {
                    if (e.Column != null && e.Column.Tag != null && (int)e.Column.Tag == -1)
                    {
                        e.Info.Caption = "";
                    }
                    else if (e.Appearance != null && e.Column != null)
                    {
                        e.Appearance.DrawString(e.Cache, e.Column.Caption, e.CaptionRect, e.Appearance.GetStringFormatInfo());
                    }
                    if (e.Appearance != null)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Transparent;
                    }
                    e.Handled = true;
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// On a row that has children, a click anywhere except the hierarchy column is marked
        /// handled, so the tree ignores it. Clicks on the hierarchy column of a group row, and
        /// every click on a leaf row, pass through as usual.
        /// </summary>
        void TreeList_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList treelist = sender as DevExpress.XtraTreeList.TreeList;
            if (treelist != null)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hit = treelist.CalcHitInfo(e.Location);
                if (hit.Node != null)
                {
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = hit.Node.HasChildren && !(hit.Column == treelist.HierarchyColumn);
                }
            }
        }

        /// <summary>
        /// Passes along the authorized list so the shared editor logic can look up the row behind
        /// the node.
        /// </summary>
        void TreeList_AuthorizedNetworks_CustomNodeCellEdit(Object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            TreeList_CustomNodeCellEdit(sender, e, _listAuthorizedNetworkDetails);
        }

        /// <summary>
        /// Same as the authorized handler, but it passes the available list.
        /// </summary>
        void TreeList_AvailableNetworks_CustomNodeCellEdit(Object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            TreeList_CustomNodeCellEdit(sender, e, _listAvailableNetworkDetails);
        }

        /// <summary>
        /// Picks the editor for each cell. A plain RepositoryItem shows no check box, so group rows
        /// get one in Boolean and Image columns, and so do rows in the "Open" column whose network
        /// is not open. An e.Node.Id past the end of the list throws, and the empty catch leaves
        /// the editor as it was.
        /// </summary>
        private void TreeList_CustomNodeCellEdit(Object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e, BindingList<IUXNetworkDetails> listNetworkDetails)
        {
            // Show no editor for parent nodes
            if (e.Column.ColumnType == typeof(Boolean) || e.Column.ColumnType == typeof(Image)) // Suppress editor for hierarchical rows
            {
                if (e.Node.HasChildren)
                {
                    e.RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItem();
                }
            }

            if (e.Column.ColumnType == typeof(Boolean))
            {
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit = (e.RepositoryItem as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit);
                if (repositoryItemCheckEdit != null)
                {
                    repositoryItemCheckEdit.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
                    repositoryItemCheckEdit.CheckBoxOptions.SvgImageSize = new Size(10, 10);
                }
            }

            if (e.Column.ColumnType == typeof(Boolean))
            {
                if (e.Column.FieldName == "Open")
                {
                    try
                    {
                        IUXNetworkDetails item = listNetworkDetails[e.Node.Id];
                        if (item != null)
                        {
                            if (!item.Open)
                            {
                                e.RepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItem();
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }


                // Styling is applied to whichever editor is left after the Open check. A plain
                // RepositoryItem is not a RepositoryItemCheckEdit, so the as-cast gives null and
                // the blanked cells are skipped.
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit = (e.RepositoryItem as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit);
                if (repositoryItemCheckEdit != null)
                {
                    repositoryItemCheckEdit.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
                    repositoryItemCheckEdit.CheckBoxOptions.SvgImageSize = new Size(10, 10);
                }
            }
        }

        /// <summary>
        /// Only the Join_Available column raises an event from this tree. It fires while the cell
        /// is changing, and e.Value carries the new check state, which is sent with the original
        /// network to Connect. Rows with no original network, and Node.Ids outside the list, raise
        /// nothing.
        /// </summary>
        void TreeList_AvailableNetworks_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            if (!_bUpdating)
            {
                if (e.Column.Name == "Join_Available")
                {
                    if (e.Node.Id >= 0 && e.Node.Id < _listAvailableNetworkDetails.Count())
                    {
                        try
                        {
                            IUXNetworkDetails item = _listAvailableNetworkDetails[e.Node.Id];
                            if (item != null)
                            {
                                INetworkDetails networkDetails = item.OriginalNetworkDetailsItem;
                                if (networkDetails != null)
                                {
                                    if (ConnectEvent != null)
                                    {
                                        ConnectEvent(this, new NetworkDetailsAction(networkDetails, (Boolean)e.Value));
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Join raises Connect and Forget raises Forget, each with the new check state. A value
        /// that is not a Boolean makes the cast throw, and the empty catch swallows it, so no event
        /// is raised.
        /// </summary>
        void TreeList_AuthorizedNetworks_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            if (!_bUpdating)
            {
                if (e.Column.Name == "Join" || e.Column.Name == "Forget")
                {
                    if (e.Node.Id >= 0 && e.Node.Id < _listAuthorizedNetworkDetails.Count())
                    {
                        try
                        {
                            IUXNetworkDetails item = _listAuthorizedNetworkDetails[e.Node.Id];
                            if (item != null)
                            {
                                INetworkDetails networkDetails = item.OriginalNetworkDetailsItem;
                                if (networkDetails != null)
                                {
                                    if (ConnectEvent != null && e.Column.Name == "Join")
                                    {
                                        ConnectEvent(this, new NetworkDetailsAction(networkDetails, (Boolean)e.Value));
                                    }

                                    if (ForgetEvent != null && e.Column.Name == "Forget")
                                    {
                                        ForgetEvent(this, new NetworkDetailsAction(networkDetails, (Boolean)e.Value));
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// These private events are reachable only through the explicit ISmartAPUX members below,
        /// so subscribers must hold the control as ISmartAPUX.
        /// </summary>
        private event EventHandler<Boolean> IsOnChangedEvent;
        event EventHandler<Boolean> ISmartAPUX.IsOnChanged
        {
            add { IsOnChangedEvent += value; }
            remove { IsOnChangedEvent -= value; }
        }

        private event EventHandler<INetworkDetailsAction> ForgetEvent;
        event EventHandler<INetworkDetailsAction> ISmartAPUX.Forget
        {
            add { ForgetEvent += value; }
            remove { ForgetEvent -= value; }
        }

        private event EventHandler<INetworkDetailsAction> ConnectEvent;
        event EventHandler<INetworkDetailsAction> ISmartAPUX.Connect
        {
            add { ConnectEvent += value; }
            remove { ConnectEvent -= value; }
        }

        /// <summary>
        /// Saved by Initialize; SetVisible asks the host to show the add-in when a host is present,
        /// and otherwise only sets this control's Visible. Initialize ignores IprivoTia and always
        /// returns true.
        /// </summary>
        IKillerAddInHost _IKillerAddInHost = null;
        IKillerAddIn _IKillerAddIn = null;
        Boolean IAddInUXComponents.Initialize(IKillerAddInHost IkillerAddInHost, IKillerAddIn IkillerAddIn, IPrivoTia IprivoTia)
        {
            _IKillerAddInHost = IkillerAddInHost;
            _IKillerAddIn = IkillerAddIn;
            return true;
        }

        Boolean IAddInUXComponents.SetVisible(Boolean bVisible, Boolean bActive)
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

        void IAddInUXComponents.ShowPage(Boolean bShow)
        {
        }

        /// <summary>
        /// The setter raises _bUpdating around the assignment so that a programmatic change does
        /// not echo back to subscribers as IsOnChanged.
        /// </summary>
        Boolean ISmartAPUX.IsOn
        {
            get { return this.toggleSwitch_Enabled.IsOn; }
            set
            {
                _bUpdating = true;
                this.toggleSwitch_Enabled.IsOn = value;
                _bUpdating = false;
            }
        }

        /// <summary>
        /// Sets both the toggle and the whole control, while the getter reads only the control's
        /// own Enabled.
        /// </summary>
        Boolean ISmartAPUX.Enabled
        {
            get { return this.Enabled; }
            set
            {
                this.toggleSwitch_Enabled.Enabled = value;
                this.Enabled = value;
            }
        }

        /// <summary>
        /// Gives each row MainID equal to its position and SubID -1, and adds one group row per
        /// repeated name. The name counter starts at -1 on the first sighting, so it stays -1 only
        /// for unique names. Example: names [A, B, A] get MainIDs 0, 1, 2 and the counts are A=0,
        /// B=-1. A group row for A gets MainID 3, both A rows get SubID 3, and in the authorized
        /// case the result is [A, B, A, groupA].
        /// </summary>
        void ProcessListForHierarchy(BindingList<IUXNetworkDetails> listUXNetworkDetails, Boolean IsUnauthorized = false)
        {
            Dictionary<String, int> dictNameToCount = new Dictionary<String, int>();
            Dictionary<String, IUXNetworkDetails> dictDuplicatesNameToIUXNetworkDetails = new Dictionary<String, IUXNetworkDetails>();

            int iMainID = 0;

            listUXNetworkDetails.ToList().ForEach(item =>
            {
                item.MainID = iMainID++;
                item.SubID = -1;
                if (dictNameToCount.ContainsKey(item.Name))
                {
                    ++dictNameToCount[item.Name];
                }
                else
                {
                    dictNameToCount[item.Name] = -1;
                }
            });

            int iNextMainID = listUXNetworkDetails.Count;

            List<IUXNetworkDetails> listDuplicates = new List<IUXNetworkDetails>();

            listUXNetworkDetails.ToList().ForEach(item =>
            {
                if (dictNameToCount[item.Name] != -1)
                {
                    if (!dictDuplicatesNameToIUXNetworkDetails.ContainsKey(item.Name))
                    {
                        // The group copies the ScoreText of the first member it meets, and that
                        // value decides where it is placed in the available list.
                        IUXNetworkDetails iUXNetworkDetails_Group = new DisplayNetworkDetails(item.Name, -1, -1);
                        iUXNetworkDetails_Group.MainID = iNextMainID++;
                        iUXNetworkDetails_Group.ScoreText_Group = item.ScoreText;
                        listDuplicates.Add(iUXNetworkDetails_Group);
                        dictDuplicatesNameToIUXNetworkDetails[item.Name] = iUXNetworkDetails_Group;
                    }
                    item.SubID = dictDuplicatesNameToIUXNetworkDetails[item.Name].MainID;
                }
            });

            // For the available list, each group row is inserted before the first row whose score
            // is no higher than the group's score, and appended if there is none. Scores that fail
            // to parse count as -1. Example: row scores 80, 60, 40 and a group score of 60 give an
            // insert at index 1, since 80 ≤ 60 fails and 60 ≤ 60 holds.
            if (IsUnauthorized)
            {
                foreach(IUXNetworkDetails item in listDuplicates)
                {
                    Boolean bHasInserted = false;
                    for (int i = 0; i < listUXNetworkDetails.Count; ++i)
                    {
                        int iItemScore = -1;
                        try
                        {
                            iItemScore = int.Parse(listUXNetworkDetails[i].ScoreText);
                        }
                        catch (Exception ex)
                        {

                        }
                        int iItemGroupScore = -1;
                        try
                        {
                            iItemGroupScore = int.Parse(item.ScoreText_Group);
                        }
                        catch (Exception ex)
                        {

                        }
                        if (iItemScore <= iItemGroupScore)
                        {
                            listUXNetworkDetails.Insert(i, item);
                            bHasInserted = true;
                            break;
                        }
                    }
                    if (!bHasInserted)
                    {
                        listUXNetworkDetails.Add(item);
                    }
                }
            }
            else
            {
                listDuplicates.ForEach(item =>
                {
                    listUXNetworkDetails.Add(item);
                });
            }
        }

        /// <summary>
        /// Setting Networks keeps the caller's list and rebuilds both display lists from it. An
        /// item whose Name is the literal string "null" is renamed "Hidden" on the caller's own
        /// object. Both trees are then rebound and refreshed while _bUpdating is held, so the
        /// rebinding raises no Connect or Forget events.
        /// </summary>
        List<INetworkDetails> ISmartAPUX.Networks
        {
            get { return this._listNetworkDetails; }
            set
            {
                _bUpdating = true;
                this._listNetworkDetails = value;
                this._listAuthorizedNetworkDetails.Clear();
                this._listAvailableNetworkDetails.Clear();
                this._listNetworkDetails.ForEach(item => 
                {
                    if (item.Name == "null")
                    {
                        item.Name = "Hidden";
                    }
                    if (item.Authorized)
                    {
                        this._listAuthorizedNetworkDetails.Add(new DisplayNetworkDetails(item));
                    }
                    else
                    {
                        this._listAvailableNetworkDetails.Add(new DisplayNetworkDetails(item));
                    }
                });

                ProcessListForHierarchy(_listAuthorizedNetworkDetails, false);
                ProcessListForHierarchy(_listAvailableNetworkDetails, true);

                this.treeList_AuthorizedNetworks.DataSource = _listAuthorizedNetworkDetails;
                this.treeList_AvailableNetworks.DataSource = _listAvailableNetworkDetails;

                this.treeList_AuthorizedNetworks.RefreshDataSource();
                this.treeList_AvailableNetworks.RefreshDataSource();

                _bUpdating = false;
            }
        }

        /// <summary>
        /// Shows the status text and mirrors it into the accessible names. The toggle's name
        /// changes only when it differs from what is needed.
        /// </summary>
        String _status;
        String ISmartAPUX.Status
        {
            get { return _status; }
            set
            {
                _status = value;

                this.labelControlStatusMessage.Text = this.labelControlStatusMessage.AccessibleName = _status;

                Boolean bChanged = false;

                if (_status.Length == 0)
                {
                    if (this.toggleSwitch_Enabled.Properties.AccessibleName != this.labelControl1.Text)
                    {
                        this.toggleSwitch_Enabled.Properties.AccessibleName = this.labelControl1.Text;
                        bChanged = true;
                    }
                }
                else
                {
                    if (this.toggleSwitch_Enabled.Properties.AccessibleName != _status)
                    {
                        this.toggleSwitch_Enabled.Properties.AccessibleName = _status;
                        bChanged = true;
                    }
                }

                // Only when the toggle's name just changed and the status equals the
                // SmartAPDisabled resource, focus goes to the toggle, then the label, then waits
                // 200 ms on this thread, then returns to the toggle.
                if (bChanged && Properties.Resources.SmartAPDisabled == _status)
                {
                    this.toggleSwitch_Enabled.Focus();
                    this.labelControlStatusMessage.Focus();
                    Thread.Sleep(200);
                    this.toggleSwitch_Enabled.Focus();
                }
            }
        }

        /// <summary>
        /// Reports the toggle's new state unless the change came from the IsOn setter.
        /// </summary>
        private void toggleSwitch_Enabled_Toggled(object sender, EventArgs e)
        {
            if (!_bUpdating && IsOnChangedEvent != null)
            {
                IsOnChangedEvent(this, this.toggleSwitch_Enabled.IsOn);
            }
        }

        /// <summary>
        /// Builds the tree structure from the hierarchy fields. Each row sits under the row whose
        /// MainID equals its SubID, and SubID -1 matches no MainID because MainIDs start at 0. Only
        /// the authorized tree turns on PopulateServiceColumns.
        /// </summary>
        private void SmartAPAddIn_Load(object sender, EventArgs e)
        {
            this.treeList_AuthorizedNetworks.KeyFieldName = "MainID";
            this.treeList_AuthorizedNetworks.ParentFieldName = "SubID";
            this.treeList_AuthorizedNetworks.OptionsBehavior.PopulateServiceColumns = true;

            this.treeList_AvailableNetworks.KeyFieldName = "MainID";
            this.treeList_AvailableNetworks.ParentFieldName = "SubID";
        }

        /// <summary>
        /// Passes straight through to the base control's Parent.
        /// </summary>
        Control ISmartAPUX.Parent
        {
            get { return base.Parent; }
            set { base.Parent = value; }
        }
    }
}
