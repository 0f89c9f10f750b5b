/*
 * Exposes exactly one add-in, a single router instance created with the factory.
 */
using KillerAddIn;

namespace DorroVan {
  public class KillerAddInFactory : IKillerAddInFactory {
    LanteTec_Router _LanteTec_Router = new LanteTec_Router();
    public int Count { get { return 1; } }
    public KillerAddInFactory() {}
    public void Closing() {
      if (_LanteTec_Router != null) {
        _LanteTec_Router.Close();
      }
    }
    /// <summary>
    /// Index 1 returns the same shared router on every call, and any other index returns null.
    /// </summary>
    public IKillerAddIn CreateInstance(int iIndex) {
      IKillerAddIn  x_oAddIn = null;
      if (iIndex == 1) {
        x_oAddIn = _LanteTec_Router;
      }
      return x_oAddIn;
    }
  }
}
