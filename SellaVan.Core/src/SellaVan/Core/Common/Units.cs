/*
 * Unit maps shared by the value types: the map of a plain number, and map equality.
 */
using System.Collections.Generic;

namespace SellaVan.Core.Common
{
  public static class Units
  {
    /// <summary>
    /// The units of a plain number: a new empty map on every read, since unit maps may be merged in place.
    /// </summary>
    public static Dictionary<Unit, double> UNone
    {
      get { return new Dictionary<Unit, double>(); }
    }

    internal static bool AreEqual(Dictionary<Unit, double> a, Dictionary<Unit, double> b)
    {
      if (a.Count != b.Count)
        return false;
      foreach (KeyValuePair<Unit, double> unit in a)
      {
        double power;
        if (!b.TryGetValue(unit.Key, out power) || power != unit.Value)
          return false;
      }
      return true;
    }
  }
}
