/*
 * Lets the user choose, for each priority number, which Windows services are checked, and stores
 * the choices in a map from priority to lists of service names. The constructor sorts the
 * services, builds the controls and calls Initialize. Initialize fills a priority list and a
 * checklist of display strings, and keeps two lookup maps between service names and those strings.
 * _iProrityCurrent marks the priority on screen; its checks are written back to
 * DictionaryPriorityToServiceToStopList when another priority is picked or OK is pressed. Reset
 * only raises ResetToDefaults and leaves the work to subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZaldeLio;
using MivaVio;
using PriraRio;
using ObriVik.Properties;

namespace ObriVik
{
  internal class Win32ServicesControlByPrioiryStatus : XtraForm, IWin32ServicesControlByPrioiryStatus
  {
    /// <summary>
    /// Priority values in the caller's order; Initialize shows the first one.
    /// </summary>
    private int[] _iArrayPriorityNumbers;
    private List<IWin32ServiceInfo> _listServices;
    /// <summary>
    /// Maps a lowercased service name to its checklist display string; used when placing check
    /// marks.
    /// </summary>
    private Dictionary<string, string> _dictionaryServiceNameToDisplayString = new Dictionary<string, string>();
    /// <summary>
    /// Maps a display string back to the service name in its original case; used when reading check
    /// marks back.
    /// </summary>
    private Dictionary<string, string> _dictionaryDisplayStringToServiceName = new Dictionary<string, string>();
    /// <summary>
    /// Priority whose checks are on screen, and so the one saved when the user leaves it or presses
    /// OK.
    /// </summary>
    private int _iProrityCurrent;
    private bool _bUpdating;
    private IContainer components;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private ListBoxControl listBoxControl_Priority;
    private SimpleButton simpleButton_OK;
    private CustomSimpleButton simpleButton_Cancel;
    private SimpleButton simpleButton_Reset;
    private CheckedListBoxControl checkedListBoxControl_Services;
    private LabelControl labelControl3;

    /// <summary>
    /// Starts with an empty handler so raising the event with no subscribers does not throw.
    /// </summary>
    public event EventHandler<DataEventArgs<bool>> ResetToDefaults = (EventHandler<DataEventArgs<bool>>) ((e, i) => {});

    /// <summary>
    /// The dictionary given to the constructor is edited in place. Names written back keep their
    /// original case, while lookups lowercase them.
    /// </summary>
    public Dictionary<int, List<string>> DictionaryPriorityToServiceToStopList { get; set; }

    private string GetListBoxFormattedString(string strName, string strDescription)
    {
      // For example, description "Print Spooler" and name "Spooler" give "Print Spooler
      // (Spooler)".
      return strDescription + "   (" + strName + ")";
    }

    private void SetCheckMarksInCheckedList(int iPriority)
    {
      // Clear every check first, so a priority with no entry shows nothing checked.
      for (int index = 0; index < this.checkedListBoxControl_Services.Items.Count; ++index)
        this.checkedListBoxControl_Services.SetItemChecked(index, false);
      if (!this.DictionaryPriorityToServiceToStopList.ContainsKey(iPriority))
        return;
      foreach (string key in this.DictionaryPriorityToServiceToStopList[iPriority])
      {
        // Lookup keys are stored lowercased, so service names match regardless of case.
        if (this._dictionaryServiceNameToDisplayString.ContainsKey(key.ToLower()))
        {
          // IndexOf matches by display string, so when two services share a string only the first
          // such item gets checked.
          int index = this.checkedListBoxControl_Services.Items.IndexOf((object) this._dictionaryServiceNameToDisplayString[key.ToLower()]);
          if (index >= 0)
            this.checkedListBoxControl_Services.SetItemChecked(index, true);
        }
      }
    }

    private void UpdateDictionaryPriorityToServiceToStopListFromUX(int iPriority)
    {
      // An existing list is cleared in place rather than replaced, so any other holder of that
      // list sees the new contents.
      if (!this.DictionaryPriorityToServiceToStopList.ContainsKey(iPriority))
        this.DictionaryPriorityToServiceToStopList[iPriority] = new List<string>();
      else
        this.DictionaryPriorityToServiceToStopList[iPriority].Clear();
      foreach (int checkedIndex in (IEnumerable<int>) this.checkedListBoxControl_Services.CheckedIndices)
      {
        string displayString = this.checkedListBoxControl_Services.Items[checkedIndex].ToString();
        if (this._dictionaryDisplayStringToServiceName.ContainsKey(displayString))
          this.DictionaryPriorityToServiceToStopList[iPriority].Add(this._dictionaryDisplayStringToServiceName[displayString]);
      }
    }

    private void UpdateUX(int iPriority)
    {
      this._iProrityCurrent = iPriority;
      this.SetCheckMarksInCheckedList(iPriority);
      // After each priority change, the checklist scrolls back to its top and selects its first
      // item.
      this.checkedListBoxControl_Services.TopIndex = 0;
      this.checkedListBoxControl_Services.SelectedIndex = 0;
    }

    public Win32ServicesControlByPrioiryStatus(
      int[] iArrayPriorityNumbers,
      Dictionary<int, List<string>> dictionaryPriorityToServiceToStopList,
      List<IWin32ServiceInfo> listServices)
    {
      this._iArrayPriorityNumbers = iArrayPriorityNumbers;
      this._listServices = listServices;
      // Sorts the caller's list in place, ascending by Description, which fixes the checklist
      // order.
      this._listServices.Sort((Comparison<IWin32ServiceInfo>) ((rhs, lhs) => rhs.Description.CompareTo(lhs.Description)));
      this.DictionaryPriorityToServiceToStopList = dictionaryPriorityToServiceToStopList;
      this.InitializeComponent();
      // Called after InitializeComponent, since the controls it enrols exist only from then on.
      PriraRio.DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate((Control) this);
      // Runs last, once the priorities, services, map and controls are all in place.
      this.Initialize();
    }

    public void Initialize()
    {
      this._bUpdating = true;
      this.listBoxControl_Priority.Items.Clear();
      // Priorities are stored as strings; the selection handler parses them back with
      // int.TryParse.
      for (int index = 0; index < this._iArrayPriorityNumbers.Length; ++index)
        this.listBoxControl_Priority.Items.Add((object) this._iArrayPriorityNumbers[index].ToString());
      this.checkedListBoxControl_Services.Items.Clear();
      foreach (IWin32ServiceInfo serviceInfo in this._listServices)
      {
        this.checkedListBoxControl_Services.Items.Add((object) this.GetListBoxFormattedString(serviceInfo.Name, serviceInfo.Description));
        this._dictionaryServiceNameToDisplayString[serviceInfo.Name.ToLower()] = this.GetListBoxFormattedString(serviceInfo.Name, serviceInfo.Description);
        // If two services produce the same display string, the later one wins in this map.
        this._dictionaryDisplayStringToServiceName[this.GetListBoxFormattedString(serviceInfo.Name, serviceInfo.Description)] = serviceInfo.Name;
      }
      // Requires at least one priority number; an empty array throws here.
      this._iProrityCurrent = this._iArrayPriorityNumbers[0];
      // This can raise SelectedIndexChanged, but _bUpdating is still true, so the handler returns
      // without saving anything.
      this.listBoxControl_Priority.SelectedIndex = 0;
      this.UpdateUX(this._iProrityCurrent);
      this._bUpdating = false;
    }

    public void EnableCancelButton(bool bEnable)
    {
      this.simpleButton_Cancel.Enabled = bEnable;
    }

    private void listBoxControl_Priority_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Initialize sets SelectedIndex while rebuilding; without this guard the handler would
      // overwrite the current priority's list from a half-built checklist.
      if (this._bUpdating)
        return;
      // Save the checks of the priority being left before showing the next one; otherwise
      // switching priority would discard the user's changes.
      this.UpdateDictionaryPriorityToServiceToStopListFromUX(this._iProrityCurrent);
      int result;
      // If the text does not parse, the checks just saved remain and the screen and
      // _iProrityCurrent are left unchanged.
      if (!int.TryParse(this.listBoxControl_Priority.SelectedValue.ToString(), out result))
        return;
      this.UpdateUX(result);
    }

    private void simpleButton_OK_Click(object sender, EventArgs e)
    {
      // Save the priority on screen, since only switching priority has saved the others.
      this.UpdateDictionaryPriorityToServiceToStopListFromUX(this._iProrityCurrent);
      // The OK button's DialogResult is OK, so the form closes with that result after the message
      // box is dismissed.
      DialogUtils.ShowMessageBox((Form) null, Resources.strStopServiceOnPrioriryWarning, DialogResult.OK);
    }

    private void simpleButton_Reset_Click(object sender, EventArgs e)
    {
      // Raised with null event data; handlers must not read it.
      this.ResetToDefaults((object) this, (DataEventArgs<bool>) null);
    }

    /// <summary>
    /// Disposes the designer container only on explicit disposal, then lets the base form release
    /// itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls and applies their layout and text from resources, with
    /// BeginInit/EndInit around the list setup. It wires handlers for priority selection, OK and
    /// Reset; Cancel has no click handler and closes the dialog through DialogResult.Cancel.
    /// </summary>
    private void InitializeComponent()
    {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (Win32ServicesControlByPrioiryStatus));
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.listBoxControl_Priority = new ListBoxControl();
            this.simpleButton_OK = new SimpleButton();
            this.simpleButton_Cancel = new CustomSimpleButton();
            this.simpleButton_Reset = new SimpleButton();
            this.checkedListBoxControl_Services = new CheckedListBoxControl();
            this.labelControl3 = new LabelControl();
            this.listBoxControl_Priority.BeginInit();
            this.checkedListBoxControl_Services.BeginInit();
            this.SuspendLayout();
            resources.ApplyResources((object) this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            resources.ApplyResources((object) this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            resources.ApplyResources((object) this.listBoxControl_Priority, "listBoxControl_Priority");
            this.listBoxControl_Priority.Cursor = Cursors.Default;
            this.listBoxControl_Priority.Name = "listBoxControl_Priority";
            this.listBoxControl_Priority.SelectedIndexChanged += new EventHandler(this.listBoxControl_Priority_SelectedIndexChanged);
            resources.ApplyResources((object) this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.DialogResult = DialogResult.OK;
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
            resources.ApplyResources((object) this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.Appearance.Font = (Font) resources.GetObject("simpleButton_Cancel.Appearance.Font");
            this.simpleButton_Cancel.Appearance.Options.UseFont = true;
            this.simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            resources.ApplyResources((object) this.simpleButton_Reset, "simpleButton_Reset");
            this.simpleButton_Reset.Name = "simpleButton_Reset";
            this.simpleButton_Reset.Click += new EventHandler(this.simpleButton_Reset_Click);
            resources.ApplyResources((object) this.checkedListBoxControl_Services, "checkedListBoxControl_Services");
            this.checkedListBoxControl_Services.Cursor = Cursors.Default;
            this.checkedListBoxControl_Services.HorizontalScrollbar = true;
            this.checkedListBoxControl_Services.Name = "checkedListBoxControl_Services";
            resources.ApplyResources((object) this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.AcceptButton = (IButtonControl) this.simpleButton_OK;
            resources.ApplyResources((object) this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = (IButtonControl) this.simpleButton_Cancel;
            this.Controls.Add((Control) this.labelControl3);
            this.Controls.Add((Control) this.checkedListBoxControl_Services);
            this.Controls.Add((Control) this.simpleButton_Reset);
            this.Controls.Add((Control) this.simpleButton_Cancel);
            this.Controls.Add((Control) this.simpleButton_OK);
            this.Controls.Add((Control) this.listBoxControl_Priority);
            this.Controls.Add((Control) this.labelControl2);
            this.Controls.Add((Control) this.labelControl1);
            this.Name = nameof (Win32ServicesControlByPrioiryStatus);
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.listBoxControl_Priority.EndInit();
            this.checkedListBoxControl_Services.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
  }
}
