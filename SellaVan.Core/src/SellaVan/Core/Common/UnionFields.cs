using System.Collections;
using Microsoft.FSharp.Core;

namespace SellaVan.Core.Common
{
  /// <summary>
  /// The structural comparison, equality and hash that the union types apply to the fields of
  /// two cases with the same tag.
  /// </summary>
  internal static class UnionFields
  {
    internal static int Compare(object[] left, object[] right, IComparer comp)
    {
      for (int i = 0; i < left.Length; i++)
      {
        int n = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<object>(comp, left[i], right[i]);
        if (n != 0)
          return n;
      }
      return 0;
    }

    internal static bool Equal(object[] left, object[] right, IEqualityComparer comp)
    {
      for (int i = 0; i < left.Length; i++)
      {
        if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, left[i], right[i]))
          return false;
      }
      return true;
    }

    internal static int Hash(int tag, object[] fields, IEqualityComparer comp)
    {
      int n = tag;
      foreach (object field in fields)
        n = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<object>(comp, field) + ((n << 6) + (n >> 2)));
      return n;
    }
  }
}
