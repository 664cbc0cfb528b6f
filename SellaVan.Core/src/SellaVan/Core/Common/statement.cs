/*
 * A statement of the program: an expression, a variable or function definition, a block, the
 * conditionals and loops, a drawing, a variable declaration and the markers the parser and the
 * semantic analysis leave behind. Function definitions compare through App.Support.StatementComparers.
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
  /// Represents one statement node as a closed set of cases, built in the same way as expression:
  /// nested case classes pass a fixed tag to the internal constructor, keep readonly fields, and
  /// list them through Fields. The five cases without payload are created once as static instances
  /// and returned by properties; the others are built through the New* factories. Equality and
  /// hashing go by tag, then by Fields through UnionFields. Ordering does the same, except that two
  /// AssignFunc nodes first compare their name and first Guid before passing the rest to
  /// StatementComparers.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public class statement : IEquatable<statement>, IStructuralEquatable, IComparable<statement>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// These constants match the numbers passed to base by each case class and by the shared
    /// instances below. Tag order is also the order between different cases: Expr (0) against
    /// EndOfProgram (14) gives -14.
    /// </summary>
    public static class Tags
    {
      public const int Expr = 0;
      public const int AssignVar = 1;
      public const int AssignFunc = 2;
      public const int StatementBlock = 3;
      public const int IfThen = 4;
      public const int IfThenElse = 5;
      public const int For = 6;
      public const int While = 7;
      public const int Drawing = 8;
      public const int DefVar = 9;
      public const int Break = 10;
      public const int Continue = 11;
      public const int NoStatament = 12;
      public const int EmptyStatament = 13;
      public const int EndOfProgram = 14;
    }

    /// <summary>
    /// Case number, fixed at construction. It is checked before any field in every comparison.
    /// </summary>
    internal readonly int _tag;

    /// <summary>
    /// Each payload-free case is one shared instance created when the class is initialised. These
    /// instances are plain statement objects and do not override Fields. Their equality, hashing
    /// and ordering therefore see the tag and an empty field array.
    /// </summary>
    internal static readonly statement _unique_Break = new statement(10);
    internal static readonly statement _unique_Continue = new statement(11);
    internal static readonly statement _unique_NoStatament = new statement(12);
    internal static readonly statement _unique_EmptyStatament = new statement(13);
    internal static readonly statement _unique_EndOfProgram = new statement(14);

    /// <summary>
    /// Internal, so only code in this assembly creates statements. The nested cases and the shared
    /// instances are built through it.
    /// </summary>
    internal statement(int tag)
    {
      this._tag = tag;
    }

    public int Tag
    {
      get { return this._tag; }
    }

    /// <summary>
    /// Each test only compares the tag. Expr, EmptyStatament and EndOfProgram have no such
    /// property, so test Tag for those cases.
    /// </summary>
    public bool IsAssignVar { get { return this._tag == 1; } }
    public bool IsAssignFunc { get { return this._tag == 2; } }
    public bool IsStatementBlock { get { return this._tag == 3; } }
    public bool IsIfThen { get { return this._tag == 4; } }
    public bool IsIfThenElse { get { return this._tag == 5; } }
    public bool IsFor { get { return this._tag == 6; } }
    public bool IsWhile { get { return this._tag == 7; } }
    public bool IsDrawing { get { return this._tag == 8; } }
    public bool IsDefVar { get { return this._tag == 9; } }
    public bool IsBreak { get { return this._tag == 10; } }
    public bool IsContinue { get { return this._tag == 11; } }
    public bool IsNoStatament { get { return this._tag == 12; } }

    /// <summary>
    /// Wraps a single expression_block. This is how an expression becomes a statement.
    /// </summary>
    public static statement NewExpr(expression_block item)
    {
      return new Expr(item);
    }

    /// <summary>
    /// Stores a string, a Guid, a string and a statement_block exactly as given.
    /// </summary>
    public static statement NewAssignVar(string item1, Guid item2, string item3, statement_block item4)
    {
      return new AssignVar(item1, item2, item3, item4);
    }

    /// <summary>
    /// Takes six values: a name, two Guids, a string list, a tuple list with the same shape as
    /// expression.Func's third field, and a statement_block. The name and the first Guid lead the
    /// ordering between AssignFunc nodes.
    /// </summary>
    public static statement NewAssignFunc(string item1, Guid item2, Guid item3, FSharpList<string> item4, FSharpList<Tuple<string, Guid, Guid, expression_block>> item5, statement_block item6)
    {
      return new AssignFunc(item1, item2, item3, item4, item5, item6);
    }

    public static statement NewStatementBlock(statement_block item)
    {
      return new StatementBlock(item);
    }

    public static statement NewIfThen(expression_block item1, statement_block item2)
    {
      return new IfThen(item1, item2);
    }

    /// <summary>
    /// Keeps one condition expression_block and two statement_blocks in the order given. IfThen has
    /// the same layout without the third field.
    /// </summary>
    public static statement NewIfThenElse(expression_block item1, statement_block item2, statement_block item3)
    {
      return new IfThenElse(item1, item2, item3);
    }

    /// <summary>
    /// Takes a string, three expression_blocks and a statement_block, and stores them in that
    /// order.
    /// </summary>
    public static statement NewFor(string item1, expression_block item2, expression_block item3, expression_block item4, statement_block item5)
    {
      return new For(item1, item2, item3, item4, item5);
    }

    public static statement NewWhile(expression_block item1, statement_block item2)
    {
      return new While(item1, item2);
    }

    public static statement NewDrawing(statement_block item)
    {
      return new Drawing(item);
    }

    /// <summary>
    /// Takes a list of strings. An empty list is stored as is.
    /// </summary>
    public static statement NewDefVar(FSharpList<string> item)
    {
      return new DefVar(item);
    }

    /// <summary>
    /// Return the shared instances, so any two Break values read here are the same object.
    /// </summary>
    public static statement Break { get { return _unique_Break; } }
    public static statement Continue { get { return _unique_Continue; } }
    public static statement NoStatament { get { return _unique_NoStatament; } }
    public static statement EmptyStatament { get { return _unique_EmptyStatament; } }
    public static statement EndOfProgram { get { return _unique_EndOfProgram; } }
    /// <summary>
    /// Case holding one expression_block. Its tag of 0 makes it sort first among different cases.
    /// </summary>
    [Serializable]
    public class Expr : statement
    {
      internal readonly expression_block item;

      internal Expr(expression_block item)
        : base(0)
      {
        this.item = item;
      }

      public expression_block Item { get { return this.item; } }

      internal override object[] Fields()
      {
        return new object[] { item };
      }
    }

    /// <summary>
    /// Holds a string, a Guid, a string and a statement_block. All four go through Fields in that
    /// order.
    /// </summary>
    [Serializable]
    public class AssignVar : statement
    {
      internal readonly string item1;
      internal readonly Guid item2;
      internal readonly string item3;
      internal readonly statement_block item4;

      internal AssignVar(string item1, Guid item2, string item3, statement_block item4)
        : base(1)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
        this.item4 = item4;
      }

      public string Item1 { get { return this.item1; } }

      public Guid Item2 { get { return this.item2; } }

      public string Item3 { get { return this.item3; } }

      public statement_block Item4 { get { return this.item4; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3, item4 };
      }
    }

    /// <summary>
    /// Case with six fields whose ordering against another AssignFunc bypasses UnionFields. Only
    /// item1 and item2 are compared in this class; the result after them is decided by
    /// StatementComparers.
    /// </summary>
    [Serializable]
    public class AssignFunc : statement
    {
      internal readonly string item1;
      internal readonly Guid item2;
      internal readonly Guid item3;
      internal readonly FSharpList<string> item4;
      internal readonly FSharpList<Tuple<string, Guid, Guid, expression_block>> item5;
      internal readonly statement_block item6;

      internal AssignFunc(string item1, Guid item2, Guid item3, FSharpList<string> item4, FSharpList<Tuple<string, Guid, Guid, expression_block>> item5, statement_block item6)
        : base(2)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
        this.item4 = item4;
        this.item5 = item5;
        this.item6 = item6;
      }

      public string Item1 { get { return this.item1; } }

      public Guid Item2 { get { return this.item2; } }

      public Guid Item3 { get { return this.item3; } }

      public FSharpList<string> Item4 { get { return this.item4; } }

      public FSharpList<Tuple<string, Guid, Guid, expression_block>> Item5 { get { return this.item5; } }

      public statement_block Item6 { get { return this.item6; } }

      /// <summary>
      /// All six fields are listed, so equality and hashing use every field even though ordering
      /// takes its own path.
      /// </summary>
      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3, item4, item5, item6 };
      }
    }

    [Serializable]
    public class StatementBlock : statement
    {
      internal readonly statement_block item;

      internal StatementBlock(statement_block item)
        : base(3)
      {
        this.item = item;
      }

      public statement_block Item { get { return this.item; } }

      internal override object[] Fields()
      {
        return new object[] { item };
      }
    }

    /// <summary>
    /// Holds a condition and one statement_block. IfThenElse adds a second block.
    /// </summary>
    [Serializable]
    public class IfThen : statement
    {
      internal readonly expression_block item1;
      internal readonly statement_block item2;

      internal IfThen(expression_block item1, statement_block item2)
        : base(4)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public statement_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    [Serializable]
    public class IfThenElse : statement
    {
      internal readonly expression_block item1;
      internal readonly statement_block item2;
      internal readonly statement_block item3;

      internal IfThenElse(expression_block item1, statement_block item2, statement_block item3)
        : base(5)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
      }

      public expression_block Item1 { get { return this.item1; } }

      public statement_block Item2 { get { return this.item2; } }

      public statement_block Item3 { get { return this.item3; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3 };
      }
    }

    /// <summary>
    /// Holds a string, three expression_blocks and a statement_block, listed in that order by
    /// Fields.
    /// </summary>
    [Serializable]
    public class For : statement
    {
      internal readonly string item1;
      internal readonly expression_block item2;
      internal readonly expression_block item3;
      internal readonly expression_block item4;
      internal readonly statement_block item5;

      internal For(string item1, expression_block item2, expression_block item3, expression_block item4, statement_block item5)
        : base(6)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
        this.item4 = item4;
        this.item5 = item5;
      }

      public string Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      public expression_block Item3 { get { return this.item3; } }

      public expression_block Item4 { get { return this.item4; } }

      public statement_block Item5 { get { return this.item5; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3, item4, item5 };
      }
    }

    /// <summary>
    /// Holds a condition expression_block and a body statement_block.
    /// </summary>
    [Serializable]
    public class While : statement
    {
      internal readonly expression_block item1;
      internal readonly statement_block item2;

      internal While(expression_block item1, statement_block item2)
        : base(7)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public statement_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Holds only a statement_block, like StatementBlock, but with tag 8 instead of 3.
    /// </summary>
    [Serializable]
    public class Drawing : statement
    {
      internal readonly statement_block item;

      internal Drawing(statement_block item)
        : base(8)
      {
        this.item = item;
      }

      public statement_block Item { get { return this.item; } }

      internal override object[] Fields()
      {
        return new object[] { item };
      }
    }

    /// <summary>
    /// Holds a list of strings. It is the last case with payload before the shared instances.
    /// </summary>
    [Serializable]
    public class DefVar : statement
    {
      internal readonly FSharpList<string> item;

      internal DefVar(FSharpList<string> item)
        : base(9)
      {
        this.item = item;
      }

      public FSharpList<string> Item { get { return this.item; } }

      internal override object[] Fields()
      {
        return new object[] { item };
      }
    }

    /// <summary>
    /// Returned for the five shared payload-free instances, which do not override it.
    /// </summary>
    internal virtual object[] Fields()
    {
      return new object[0];
    }

    /// <summary>
    /// Null sorts first and an object of another type throws on the cast, just as in expression.
    /// Different cases return the tag difference.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      statement other = (statement)obj;
      if (other == null)
        return 1;
      if (this._tag != other._tag)
        return this._tag - other._tag;
      // Two AssignFunc nodes, whose tags are already known to be equal, compare names ordinally by
      // UTF-16 code unit with no culture rules. For example, "Z" (0x5A) sorts before "a" (0x61),
      // and any difference is returned at once.
      if (this.IsAssignFunc)
      {
        statement.AssignFunc thisFunc = (statement.AssignFunc)this;
        statement.AssignFunc otherFunc = (statement.AssignFunc)other;
        int n = string.CompareOrdinal(thisFunc.item1, otherFunc.item1);
        if (n != 0)
          return n;
        // The Guids are compared with the comparer passed in. A negative result is returned
        // immediately. Zero or positive is passed as n, along with both nodes and null, to
        // StatementComparers, whose return value is the final result.
        n = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Guid>(comp, thisFunc.item2, otherFunc.item2);
        if (n < 0)
          return n;
        return StatementComparers.CompareAssignFuncsWithComparer(comp, thisFunc, otherFunc, n, null);
      }
      return UnionFields.Compare(this.Fields(), other.Fields(), comp);
    }

    /// <summary>
    /// When both sides are AssignFunc, this runs the same name and Guid steps using the generic
    /// comparer and CompareAssignFuncs. Every other pair, null included, goes through the object
    /// overload, which returns 1 for null.
    /// </summary>
    public int CompareTo(statement obj)
    {
      if (obj != null && this.IsAssignFunc && obj.IsAssignFunc)
      {
        statement.AssignFunc thisFunc = (statement.AssignFunc)this;
        statement.AssignFunc otherFunc = (statement.AssignFunc)obj;
        int n = string.CompareOrdinal(thisFunc.item1, otherFunc.item1);
        if (n != 0)
          return n;
        n = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Guid>(LanguagePrimitives.GenericComparer, thisFunc.item2, otherFunc.item2);
        if (n < 0)
          return n;
        return StatementComparers.CompareAssignFuncs(thisFunc, otherFunc, n, null);
      }
      return this.CompareTo((object)obj, LanguagePrimitives.GenericComparer);
    }

    /// <summary>
    /// The cast throws for an argument that is not a statement. Null reaches the overload above and
    /// gives 1.
    /// </summary>
    public int CompareTo(object obj)
    {
      return this.CompareTo((statement)obj);
    }

    /// <summary>
    /// There is no AssignFunc special case here. Matching tags lead to a comparison of the full
    /// field arrays, all six fields for AssignFunc.
    /// </summary>
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      statement other = obj as statement;
      if (other == null || this._tag != other._tag)
        return false;
      return UnionFields.Equal(this.Fields(), other.Fields(), comp);
    }

    /// <summary>
    /// Typed equality with the FSharp.Core generic equality comparer. Null returns false.
    /// </summary>
    public bool Equals(statement obj)
    {
      return this.Equals((object)obj, LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Sealed. An argument of another type becomes null and returns false.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      return this.Equals(obj as statement);
    }

    /// <summary>
    /// Hashes the tag with the same field array that Equals uses, so the shared instances hash by
    /// tag alone.
    /// </summary>
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      return UnionFields.Hash(this._tag, this.Fields(), comp);
    }

    /// <summary>
    /// Default hash with the generic equality comparer, matching the parameterless Equals.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
  }
}
