/*
 * Keeps a cached snapshot of the group-boost state, its CPU and memory statistics, and how many
 * installed services appear in the boost action list for the current application mode, and pushes
 * that snapshot to an optional UI sink. RefreshData rebuilds the action names and the count.
 * UpdateData polls the enabled state and reads statistics only when that state changes. UpdateUI
 * copies the cached values out. UpdateData and UpdateUI share one lock, while RefreshData writes
 * its fields without taking it.
 */
using System;
using System.Collections.Generic;
using ZaldeLio;
using MibeNo;
using KillerUtils;
using Microsoft.Win32;
using System.Windows.Forms;
using KillerResources;

namespace ObriVik
{
  internal class GroupBoostControlLogic : IGroupBoostControlLogic
  {
    /// <summary>
    /// A null service provider throws; a null UI sink is accepted and makes UpdateUI do nothing.
    /// </summary>
    public GroupBoostControlLogic( IPrivoTia IprivoTia, IGroupBoostUIData igroupBoostUIData) {
      if( null == IprivoTia ) {
        throw new ArgumentNullException();
      }
      _IPrivoTia = IprivoTia;
      _IGroupBoostUIData = igroupBoostUIData;
    }

    public void SetGroupBoostEnabledState( GroupBoostState groupBoostState ) {
      _IPrivoTia.GroupBoostManager.SetGroupBoostEnabledState(groupBoostState);
    }

    /// <summary>
    /// The order matters: the count is computed against the action dictionary and service list that
    /// RefreshServiceListData has just rebuilt.
    /// </summary>
    public void RefreshData() {
      RefreshServiceListData();
      UpdateNumberServicesStoped();
    }

    public void UpdateData() {
      GroupBoostState currentState = GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF;
      _IPrivoTia.GroupBoostManager.GetGroupBoostEnabledState( out currentState );
      lock(_oLockUIDataSync) {
        // Statistics are read only on a change into the auto-on or manual-on state, so they keep
        // their last values while the state holds or turns off.
        if( currentState != _groupBoostEnabledState ) {
          _groupBoostEnabledState = currentState;
          if( GroupBoostState.GROUPBOOSTSTATE_AUTO_ON == _groupBoostEnabledState || GroupBoostState.GROUPBOOSTSTATE_MANUAL_ON == _groupBoostEnabledState ) {
            _IPrivoTia.GroupBoostManager.GetBoostedGroupActiveStastics(out _iCPUStatistics, out _lMemoryStatistics);
          }
        }
      }
    }

    public void UpdateUI() {
      lock(_oLockUIDataSync) {
        if( null != _IGroupBoostUIData ) {
          _IGroupBoostUIData.UpdateGroupBoostUIData(_groupBoostEnabledState, _lMemoryStatistics, _iCPUStatistics, _iNumberServicesStopped);
        }
      }
    }

    /// <summary>
    /// Counts installed services whose lowercased name is among the action names; for services
    /// Alpha, Beta and Gamma with actions for beta and delta, the count is 1. A null service list
    /// leaves it at zero.
    /// </summary>
    private void UpdateNumberServicesStoped() {
      _iNumberServicesStopped = 0;
      if( null == _listWin32ServiceInfo ) {
        return;
      }
      bool bIsServiceMarkedToBeStopped = false;
      foreach( IWin32ServiceInfo win32ServiceInfo in _listWin32ServiceInfo ) {
        bIsServiceMarkedToBeStopped = _dictionaryServiceNameToStopAction.ContainsKey(win32ServiceInfo.Name.ToLower());
        if( bIsServiceMarkedToBeStopped ) {
          _iNumberServicesStopped++;
        }
      }
    }

    private void RefreshServiceListData() {
      // Cleared first, so a failed service-list query leaves no action names and the following
      // count comes out as zero.
      _dictionaryServiceNameToStopAction.Clear();
      if( null != _IPrivoTia ) {
        if( true == _IPrivoTia.ServiceManager.GetWin32ServiceList( false, out _listWin32ServiceInfo ) ) {
          List<IGroupBoostActionInfo> List = null;
          _IPrivoTia.GroupBoostManager.GetBoostedGroupCategoryActionList(GetCurrentCategoryName(), out List);
          foreach( IGroupBoostActionInfo groupBoostActionInfo in List ) {
            // Lowercased to match the lookup in UpdateNumberServicesStoped; Add throws if two
            // actions name the same service, including names that differ only in case.
            _dictionaryServiceNameToStopAction.Add(groupBoostActionInfo.ServiceName.ToLower(), true);
          }
        }
      }
    }

    /// <summary>
    /// With bCurrent true the result is the category for the current mode, "Games" when the mode
    /// string is exactly "Gaming" and "Creator" otherwise; with false it is the other category.
    /// </summary>
    private static string GetCategoryName(bool bCurrent) {
      string strCategory = GBCATEGORY_APPLICATIONMODE_GAMING;
      if( ApplicationModeUtils.GetApplicationMode() == "Gaming" ) {
        strCategory = bCurrent ? GBCATEGORY_APPLICATIONMODE_GAMING : GBCATEGORY_APPLICATIONMODE_CREATOR;
      } else {
        strCategory = bCurrent ? GBCATEGORY_APPLICATIONMODE_CREATOR : GBCATEGORY_APPLICATIONMODE_GAMING;
      }

      return strCategory;
    }

    public static string GetCurrentCategoryName() {
      return GetCategoryName(true);
    }

    private ZaldeLio.IPrivoTia _IPrivoTia;
    private IGroupBoostUIData _IGroupBoostUIData;
    private readonly object _oLockUIDataSync = new object();
    private GroupBoostState _groupBoostEnabledState = GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF;
    private long _lMemoryStatistics = 0;
    private int _iCPUStatistics = 0;
    private int _iNumberServicesStopped = 0;
    private List<IWin32ServiceInfo> _listWin32ServiceInfo = null;
    /// <summary>
    /// Serves as a set of lowercased service names: only key presence is checked, and the bool
    /// values are never read.
    /// </summary>
    private Dictionary<string, bool> _dictionaryServiceNameToStopAction = new Dictionary<string, bool>();
    public const string GBCATEGORY_APPLICATIONMODE_GAMING = "Games";
    public const string GBCATEGORY_APPLICATIONMODE_CREATOR = "Creator";
  }
}
