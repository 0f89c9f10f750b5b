/*
 * Converts between a StringCollection of alternating keys and values and a string dictionary, so
 * the pairs can be stored as a flat list.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DorroVan {
  public static class ExtensionMethods {
    public static Dictionary<string, string> ToDictionary(this StringCollection sc) {
      Dictionary<string, string> dict = new Dictionary<string, string>();
      if (sc != null) {
        int iCount = sc.Count;
        // An odd count gives an empty dictionary. For {"a","1","a","2"}, the later pair wins and
        // gives {a:2}.
        if (iCount % 2 == 0) {
          for (int i = 0 ; i < iCount ; i += 2) {
            dict[sc[i]] = sc[i+1];
          }
        }
      }
      return dict;
    }
    /// <summary>
    /// Flattens each pair as key then value, which is the layout ToDictionary reads.
    /// </summary>
    public static StringCollection ToStringCollection(this Dictionary<string, string> dictStringString){        
      StringCollection sc = new StringCollection();
      if (dictStringString != null) {
        foreach (KeyValuePair<string, string> pair in dictStringString) {
          sc.Add(pair.Key);
          sc.Add(pair.Value);
        }
      }
      return sc;
    }
  }
}
