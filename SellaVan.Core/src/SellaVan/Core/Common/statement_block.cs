/*
 * A block of statement lines: the program itself and the body of every compound statement.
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
  /// A union type with the single case Statements, which holds the lines of a block as an F# list.
  /// The base class keeps only the tag, and each case reports its fields through Fields. Equality,
  /// hashing and ordering first compare tags, then hand both Fields arrays to UnionFields with the
  /// given comparer. The overloads without a comparer pass the F# generic comparers. The base Item
  /// property casts this to Statements, so it works only on an instance of that case and throws
  /// InvalidCastException on any other.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public class statement_block : IEquatable<statement_block>, IStructuralEquatable, IComparable<statement_block>, IComparable, IStructuralComparable
  {
    public static class Tags
    {
      public const int Statements = 0;
    }

    internal readonly int _tag;


    internal statement_block(int tag)
    {
      this._tag = tag;
    }

    public int Tag
    {
      get { return this._tag; }
    }

    public static statement_block NewStatements(FSharpList<statement_line> item)
    {
      return new Statements(item);
    }

    [Serializable]
    public class Statements : statement_block
    {
      internal readonly FSharpList<statement_line> item;

      internal Statements(FSharpList<statement_line> item)
        : base(0)
      {
        this.item = item;
      }

      public FSharpList<statement_line> Item { get { return this.item; } }

      internal override object[] Fields()
      {
        return new object[] { item };
      }
    }

    internal virtual object[] Fields()
    {
      return new object[0];
    }

    public int CompareTo(object obj, IComparer comp)
    {
      // A non-null obj of another type throws InvalidCastException here, while null counts as
      // smaller, so the result is 1.
      statement_block other = (statement_block)obj;
      if (other == null)
        return 1;
      if (this._tag != other._tag)
        return this._tag - other._tag;
      return UnionFields.Compare(this.Fields(), other.Fields(), comp);
    }

    public int CompareTo(statement_block obj)
    {
      return this.CompareTo((object)obj, LanguagePrimitives.GenericComparer);
    }

    public int CompareTo(object obj)
    {
      return this.CompareTo((statement_block)obj);
    }

    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      statement_block other = obj as statement_block;
      if (other == null || this._tag != other._tag)
        return false;
      return UnionFields.Equal(this.Fields(), other.Fields(), comp);
    }

    public bool Equals(statement_block obj)
    {
      return this.Equals((object)obj, LanguagePrimitives.GenericEqualityComparer);
    }

    public sealed override bool Equals(object obj)
    {
      // An object that is not a statement_block becomes null, which the comparer overload rejects,
      // so the result is false rather than an exception.
      return this.Equals(obj as statement_block);
    }

    public virtual int GetHashCode(IEqualityComparer comp)
    {
      return UnionFields.Hash(this._tag, this.Fields(), comp);
    }

    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public FSharpList<statement_line> Item
    {
      get { return ((statement_block.Statements)this).item; }
    }
  }
}
