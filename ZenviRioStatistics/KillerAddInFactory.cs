/*
 * Exposes the statistics add-in to the host. The numeric CreateInstance hands back the single
 * instance built with the factory. The name-based overload builds a new instance when the name's
 * last separator-delimited segment is "Statistics". The subclass in ZenviRio_Addin offers the same
 * factory under a second namespace.
 */
using System.Collections.Generic;
using KillerAddIn;

namespace ZenviRio_Statistics
{
  public class KillerAddInFactory : IKillerAddInFactory
  {
    private KillerStatisticsAddIn _LanteTec_TestAddIn = new KillerStatisticsAddIn();

    public int Count => 1;

    /// <summary>
    /// Only index 1 returns the shared instance; any other index, including 0, gives null.
    /// </summary>
    public IKillerAddIn CreateInstance(int iIndex) => iIndex == 1 ? this._LanteTec_TestAddIn : (IKillerAddIn) null;

    public string Name => "Name_ZenviRio_Statistics_KillerAddInFactory";

    public string Title => "Title_ZenviRio_Statistics.KillerAddInFactory";

    /// <summary>
    /// A new list is built on every read, describing one docked tab named "Statistics".
    /// </summary>
    public List<IKillerAddInDetail> AddInDetail => new List<IKillerAddInDetail>()
    {
      (IKillerAddInDetail) new KillerAddIn.KillerAddInDetail("Statistics", KillerAddInTypes.dockedTab)
    };

    public void Closing()
    {
      // Only the add-in created by this factory is closed; instances returned by CreateInstance(string)
      // are not tracked here.
      if (this._LanteTec_TestAddIn == null)
        return;
      this._LanteTec_TestAddIn.Close();
    }

    public IKillerAddIn CreateInstance(string strName)
    {
      IKillerAddIn killerAddIn = (IKillerAddIn) null;
      if (strName != "")
      {
        // For example, a name whose last segment is "Statistics" creates an add-in; an empty or
        // different name yields null.
        string[] strArray = strName.Split(KillerAddInConstants.NameSeparator);
        if (strArray[strArray.Length - 1] == "Statistics")
          killerAddIn = (IKillerAddIn) new KillerStatisticsAddIn();
      }
      return killerAddIn;
    }
  }
}

namespace ZenviRio_Addin
{
  public class KillerAddInFactory : ZenviRio_Statistics.KillerAddInFactory { }
}
