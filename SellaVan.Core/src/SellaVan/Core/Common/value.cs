/*
 * A value computed by the evaluator: a number with its units, a matrix of values stored row by row,
 * a string, a drawing, or no value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using App.Support;

namespace SellaVan.Core.Common
{
  /// <summary>
  /// A union of the evaluator's results with five tags: RNumber (a double and its units), RMatrice
  /// (row count, column count and elements), RString, RDrawing, and RNone. RNone has no subclass
  /// and is one shared instance built with tag 4. Equality and hashing go through the virtual
  /// Equals and GetHashCode that take a comparer. The base versions compare tags and then the
  /// Fields arrays through UnionFields, so RNone values are equal by tag alone. RNumber overrides
  /// both: numbers compare exactly and units through Units.AreEqual, and the hash uses the number
  /// only, so two numbers equal under that check also share a hash.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public class value : IEquatable<value>, IStructuralEquatable
  {
    public static class Tags
    {
      public const int RNumber = 0;
      public const int RMatrice = 1;
      public const int RString = 2;
      public const int RDrawing = 3;
      public const int RNone = 4;
    }

    internal readonly int _tag;

    /// <summary>
    /// The instance handed out on every read of the RNone property.
    /// </summary>
    internal static readonly value _unique_RNone = new value(4);

    internal value(int tag)
    {
      this._tag = tag;
    }

    public int Tag
    {
      get { return this._tag; }
    }

    public bool IsRNumber { get { return this._tag == 0; } }
    public bool IsRMatrice { get { return this._tag == 1; } }
    public bool IsRString { get { return this._tag == 2; } }

    /// <summary>
    /// item2 maps each unit to its power: UnitsText in the evaluator prints a power of 1 as the
    /// bare unit and any other power as a superscript after it.
    /// </summary>
    public static value NewRNumber(double item1, Dictionary<Unit, double> item2)
    {
      return new RNumber(item1, item2);
    }

    /// <summary>
    /// item1 is the row count and item2 the column count; the zero-based element (i, j) is at i *
    /// item2 + j in item3, so in a 2×3 matrix row 2, column 1 (one-based) is index 1 * 3 + 0 = 3.
    /// </summary>
    public static value NewRMatrice(int item1, int item2, FSharpList<value> item3)
    {
      return new RMatrice(item1, item2, item3);
    }

    public static value NewRString(string item)
    {
      return new RString(item);
    }

    public static value NewRDrawing(SellaVan.Common.Drawing.IDrawing item)
    {
      return new RDrawing(item);
    }

    public static value RNone { get { return _unique_RNone; } }
    [Serializable]
    public class RNumber : value
    {
      internal readonly double item1;
      internal readonly Dictionary<Unit, double> item2;

      internal RNumber(double item1, Dictionary<Unit, double> item2)
        : base(0)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public double Item1 { get { return this.item1; } }

      public Dictionary<Unit, double> Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }

      public override bool Equals(object obj, IEqualityComparer comp)
      {
        value.RNumber other = obj as value.RNumber;
        // Exact double comparison, so 0.1 + 0.2 and 0.3 differ and NaN never equals itself; the
        // comparer argument is not used.
        return other != null && this.item1 == other.item1 && Units.AreEqual(this.item2, other.item2);
      }

      public override int GetHashCode(IEqualityComparer comp)
      {
        return this.item1.GetHashCode();
      }
    }

    [Serializable]
    public class RMatrice : value
    {
      internal readonly int item1;
      internal readonly int item2;
      internal readonly FSharpList<value> item3;

      internal RMatrice(int item1, int item2, FSharpList<value> item3)
        : base(1)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
      }

      public int Item1 { get { return this.item1; } }

      public int Item2 { get { return this.item2; } }

      public FSharpList<value> Item3 { get { return this.item3; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3 };
      }
    }

    [Serializable]
    public class RString : value
    {
      internal readonly string item;

      internal RString(string item)
        : base(2)
      {
        this.item = item;
      }

      public string Item { get { return this.item; } }

      internal override object[] Fields()
      {
        return new object[] { item };
      }
    }

    [Serializable]
    public class RDrawing : value
    {
      internal readonly SellaVan.Common.Drawing.IDrawing item;

      internal RDrawing(SellaVan.Common.Drawing.IDrawing item)
        : base(3)
      {
        this.item = item;
      }

      public SellaVan.Common.Drawing.IDrawing Item { get { return this.item; } }

      internal override object[] Fields()
      {
        return new object[] { item };
      }
    }

    internal virtual object[] Fields()
    {
      return new object[0];
    }

    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      value other = obj as value;
      if (other == null || this._tag != other._tag)
        return false;
      return UnionFields.Equal(this.Fields(), other.Fields(), comp);
    }

    public bool Equals(value obj)
    {
      return this.Equals((object)obj, LanguagePrimitives.GenericEqualityComparer);
    }

    public sealed override bool Equals(object obj)
    {
      // Object.Equals reaches the virtual comparer overload through Equals(value), so the RNumber
      // override applies here too.
      return this.Equals(obj as value);
    }

    public virtual int GetHashCode(IEqualityComparer comp)
    {
      return UnionFields.Hash(this._tag, this.Fields(), comp);
    }

    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
  }
}
