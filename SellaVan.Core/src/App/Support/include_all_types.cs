/*
 * Provides ordering and hashing helpers for core_type values and an ordering helper for
 * statement.AssignFunc values. Both core_type comparers order by case tag first and only then by
 * the case's data: two integers for MatriceToken, or one string, compared ordinally, for TextToken
 * and StringToken. The hash helper gives each tag its own value and mixes in the data of those
 * same three cases, so values the comparers call equal also hash alike. The AssignFunc comparers
 * take an earlier result n and, when it is not positive, compare four fields in turn and return
 * the first non-zero result.
 */
namespace App.Support
{
  using Microsoft.FSharp.Core;
  using System.Collections;
  using System;
  using Microsoft.FSharp.Collections;
  using SellaVan.Core.Common;
  using Unit = Microsoft.FSharp.Core.Unit;

  internal static class CoreTypeHelpers
  {
    /// <summary>
    /// Returns a negative, zero or positive int. Values with different tags give thisTag - objTag,
    /// and only its sign matters: tag 2 against tag 7 yields -5. With equal tags, MatriceToken (2,
    /// 5) against (2, 7) ties on item1 and then returns -1 from item2.
    /// </summary>
    internal static int CompareCoreTypes(core_type @this, core_type obj, Unit unitVar)
    {
      int thisTag = @this._tag;
      int objTag = obj._tag;
      if (thisTag == objTag)
      {
        switch (@this.Tag)
        {
          case core_type.Tags.MatriceToken:
          {
            core_type.MatriceToken thisMatrice = (core_type.MatriceToken)@this;
            core_type.MatriceToken objMatrice = (core_type.MatriceToken)obj;
            int firstResult;
            // item1 decides first, and item2 is read only when the item1 values are equal, which
            // gives a lexicographic order on the pair.
            int left = thisMatrice.item1;
            int right = objMatrice.item1;
            if (left < right)
              firstResult = -1;
            else
              firstResult = left > right ? 1 : 0;

            if (firstResult < 0)
            {
              return firstResult;
            }

            if (firstResult > 0)
            {
              return firstResult;
            }

            left = thisMatrice.item2;
            right = objMatrice.item2;
            if (left < right)
              return -1;

            return left > right ? 1 : 0;
          }

          case core_type.Tags.TextToken:
          {
            core_type.TextToken thisText = (core_type.TextToken)@this;
            core_type.TextToken objText = (core_type.TextToken)obj;
            // Ordinal comparison uses UTF-16 code units with no culture rules, so "B" sorts before
            // "a", and a null item sorts before any non-null string.
            return string.CompareOrdinal(thisText.item, objText.item);
          }

          case core_type.Tags.StringToken:
          {
            core_type.StringToken thisString = (core_type.StringToken)@this;
            core_type.StringToken objString = (core_type.StringToken)obj;
            return string.CompareOrdinal(thisString.item, objString.item);
          }
        }

        // Any other case with matching tags compares as equal, so this method never orders two
        // values of such a case.
        return 0;
      }

      return thisTag - objTag;
    }

    /// <summary>
    /// Follows exactly the same steps as CompareCoreTypes and so returns the same result for the
    /// same pair; neither method takes or uses a comparer.
    /// </summary>
    internal static int CompareCoreTypesWithoutComparer(core_type @this, core_type objCast, Unit unitVar)
    {
      int thisTag = @this._tag;
      int objTag = objCast._tag;
      if (thisTag == objTag)
      {
        switch (@this.Tag)
        {
          case core_type.Tags.MatriceToken:
          {
            core_type.MatriceToken thisMatrice = (core_type.MatriceToken)@this;
            core_type.MatriceToken objMatrice = (core_type.MatriceToken)objCast;
            int firstResult;
            int left = thisMatrice.item1;
            int right = objMatrice.item1;
            if (left < right)
              firstResult = -1;
            else
              firstResult = left > right ? 1 : 0;

            if (firstResult < 0)
            {
              return firstResult;
            }

            if (firstResult > 0)
            {
              return firstResult;
            }

            left = thisMatrice.item2;
            right = objMatrice.item2;
            if (left < right)
              return -1;

            return left > right ? 1 : 0;
          }

          case core_type.Tags.TextToken:
          {
            core_type.TextToken thisText = (core_type.TextToken)@this;
            core_type.TextToken objText = (core_type.TextToken)objCast;
            return string.CompareOrdinal(thisText.item, objText.item);
          }

          case core_type.Tags.StringToken:
          {
            core_type.StringToken thisString = (core_type.StringToken)@this;
            core_type.StringToken objString = (core_type.StringToken)objCast;
            return string.CompareOrdinal(thisString.item, objString.item);
          }
        }

        return 0;
      }

      return thisTag - objTag;
    }

    /// <summary>
    /// Tags 1 to 50 other than 2, 7 and 40 return the tag number itself. Those three mix in their
    /// data, and any tag outside 1 to 50 falls out of the switch and returns 0.
    /// </summary>
    internal static int GetCoreTypeHashCode(core_type @this, Unit unitVar)
    {
      int n = 0;
      switch (@this.Tag)
      {
        case 1:
        {
          n = 1;
          return n;
        }

        case 2:
        {
          core_type.MatriceToken matrice = (core_type.MatriceToken)@this;
          n = 2;
          // Mixes in item2 and then item1. Each step adds the fixed seed, the item and (n << 6) +
          // (n >> 2). In the first step n is 2, so the shift term is 128 + 0 and n becomes seed +
          // item2 + 128. In the second step n may be negative, and >> on an int keeps the sign.
          // Sums wrap on overflow in the default unchecked context instead of throwing.
          n = -1640531527 + (matrice.item2 + ((n << 6) + (n >> 2)));
          n = -1640531527 + (matrice.item1 + ((n << 6) + (n >> 2)));
          return n;
        }

        case 3:
        {
          n = 3;
          return n;
        }

        case 4:
        {
          n = 4;
          return n;
        }

        case 5:
        {
          n = 5;
          return n;
        }

        case 6:
        {
          n = 6;
          return n;
        }

        case 7:
        {
          core_type.TextToken textToken = (core_type.TextToken)@this;
          n = 7;
          int seed = -1640531527;
          string text = textToken.item;
          int textHash;
          // A null item hashes as 0 instead of throwing. With start value 7 the shift term is 448
          // + 1 = 449, so a null TextToken hashes to seed + 449.
          if (text != null)
            textHash = text.GetHashCode();
          else
            textHash = 0;

          n = seed + (textHash + ((n << 6) + (n >> 2)));
          return n;
        }

        case 8:
        {
          n = 8;
          return n;
        }

        case 9:
        {
          n = 9;
          return n;
        }

        case 10:
        {
          n = 10;
          return n;
        }

        case 11:
        {
          n = 11;
          return n;
        }

        case 12:
        {
          n = 12;
          return n;
        }

        case 13:
        {
          n = 13;
          return n;
        }

        case 14:
        {
          n = 14;
          return n;
        }

        case 15:
        {
          n = 15;
          return n;
        }

        case 16:
        {
          n = 16;
          return n;
        }

        case 17:
        {
          n = 17;
          return n;
        }

        case 18:
        {
          n = 18;
          return n;
        }

        case 19:
        {
          n = 19;
          return n;
        }

        case 20:
        {
          n = 20;
          return n;
        }

        case 21:
        {
          n = 21;
          return n;
        }

        case 22:
        {
          n = 22;
          return n;
        }

        case 23:
        {
          n = 23;
          return n;
        }

        case 24:
        {
          n = 24;
          return n;
        }

        case 25:
        {
          n = 25;
          return n;
        }

        case 26:
        {
          n = 26;
          return n;
        }

        case 27:
        {
          n = 27;
          return n;
        }

        case 28:
        {
          n = 28;
          return n;
        }

        case 29:
        {
          n = 29;
          return n;
        }

        case 30:
        {
          n = 30;
          return n;
        }

        case 31:
        {
          n = 31;
          return n;
        }

        case 32:
        {
          n = 32;
          return n;
        }

        case 33:
        {
          n = 33;
          return n;
        }

        case 34:
        {
          n = 34;
          return n;
        }

        case 35:
        {
          n = 35;
          return n;
        }

        case 36:
        {
          n = 36;
          return n;
        }

        case 37:
        {
          n = 37;
          return n;
        }

        case 38:
        {
          n = 38;
          return n;
        }

        case 39:
        {
          n = 39;
          return n;
        }

        case 40:
        {
          core_type.StringToken stringToken = (core_type.StringToken)@this;
          n = 40;
          int seed = -1640531527;
          string text = stringToken.item;
          int textHash;
          // Uses the same mixing as TextToken with start value 40: (40 << 6) + (40 >> 2) = 2560 +
          // 10 = 2570 is added to the seed and the string's hash.
          if (text != null)
            textHash = text.GetHashCode();
          else
            textHash = 0;

          n = seed + (textHash + ((n << 6) + (n >> 2)));
          return n;
        }

        case 41:
        {
          n = 41;
          return n;
        }

        case 42:
        {
          n = 42;
          return n;
        }

        case 43:
        {
          n = 43;
          return n;
        }

        case 44:
        {
          n = 44;
          return n;
        }

        case 45:
        {
          n = 45;
          return n;
        }

        case 46:
        {
          n = 46;
          return n;
        }

        case 47:
        {
          n = 47;
          return n;
        }

        case 48:
        {
          n = 48;
          return n;
        }

        case 49:
        {
          n = 49;
          return n;
        }

        case 50:
        {
          n = 50;
          return n;
        }
      }

      // Reached only for tags outside 1 to 50, because every tag in that range returns inside the
      // switch.
      n = 0;
      return n;
    }
  }

  /// <summary>
  /// Orders two statement.AssignFunc values after an earlier result, using item3, item4, item5 and
  /// then item6; item1 and item2 are not read here.
  /// </summary>
  internal static class StatementComparers
  {
    /// <summary>
    /// A positive n is returned unchanged and no field is read. Otherwise the fields alone decide,
    /// and each step returns at its first non-zero result, so a later field matters only when all
    /// earlier ones tie.
    /// </summary>
    internal static int CompareAssignFuncs(statement.AssignFunc thisFunc, statement.AssignFunc otherFunc, int n, Unit unitVar)
    {
      if (n > 0)
      {
        return n;
      }

      // item3 is a Guid, compared through F#'s generic comparison with GenericComparer.
      int idResult = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Guid>(LanguagePrimitives.GenericComparer, thisFunc.item3, otherFunc.item3);
      if (idResult < 0)
      {
        return idResult;
      }

      if (idResult > 0)
      {
        return idResult;
      }

      int namesResult;
      IComparer comparer = LanguagePrimitives.GenericComparer;
      FSharpList<string> thisNames = thisFunc.item4;
      FSharpList<string> objNames = otherFunc.item4;
      // F# lists compare element by element with the given comparer, and when one list is a prefix
      // of the other the shorter sorts first, so ["a"] comes before ["a"; "b"].
      namesResult = thisNames.CompareTo((object)objNames, comparer);
      if (namesResult < 0)
      {
        return namesResult;
      }

      if (namesResult > 0)
      {
        return namesResult;
      }

      comparer = LanguagePrimitives.GenericComparer;
      int argumentsResult;
      FSharpList<Tuple<string, Guid, Guid, expression_block>> thisArguments = thisFunc.item5;
      FSharpList<Tuple<string, Guid, Guid, expression_block>> objArguments = otherFunc.item5;
      // Each argument is a tuple of a string, two Guids and an expression_block, compared item by
      // item, so the string decides before either Guid.
      argumentsResult = thisArguments.CompareTo((object)objArguments, comparer);
      if (argumentsResult < 0)
      {
        return argumentsResult;
      }

      if (argumentsResult > 0)
      {
        return argumentsResult;
      }

      comparer = LanguagePrimitives.GenericComparer;
      statement_block thisBody = thisFunc.item6;
      statement_block objBody = otherFunc.item6;
      // The body comparison is the last step, and its result is returned as it is, whatever its
      // sign.
      return thisBody.CompareTo((object)objBody, comparer);
    }

    /// <summary>
    /// Uses the same order and short-circuit rule as CompareAssignFuncs but passes comp to every
    /// field comparison instead of GenericComparer. When comp is GenericComparer, the two methods
    /// return the same result.
    /// </summary>
    internal static int CompareAssignFuncsWithComparer(IComparer comp, statement.AssignFunc thisFunc, statement.AssignFunc otherFunc, int n, Unit unitVar)
    {
      if (n > 0)
      {
        return n;
      }

      int idResult = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Guid>(comp, thisFunc.item3, otherFunc.item3);
      if (idResult < 0)
      {
        return idResult;
      }

      if (idResult > 0)
      {
        return idResult;
      }

      int namesResult;
      FSharpList<string> thisNames = thisFunc.item4;
      FSharpList<string> thatNames = otherFunc.item4;
      namesResult = thisNames.CompareTo((object)thatNames, comp);
      if (namesResult < 0)
      {
        return namesResult;
      }

      if (namesResult > 0)
      {
        return namesResult;
      }

      int argumentsResult;
      FSharpList<Tuple<string, Guid, Guid, expression_block>> thisArguments = thisFunc.item5;
      FSharpList<Tuple<string, Guid, Guid, expression_block>> thatArguments = otherFunc.item5;
      argumentsResult = thisArguments.CompareTo((object)thatArguments, comp);
      if (argumentsResult < 0)
      {
        return argumentsResult;
      }

      if (argumentsResult > 0)
      {
        return argumentsResult;
      }

      statement_block thisBody = thisFunc.item6;
      statement_block thatBody = otherFunc.item6;
      // comp is also handed to the body's own CompareTo, not only to the top-level fields.
      return thisBody.CompareTo((object)thatBody, comp);
    }
  }
}
