/*
 * An expression of the program as the parser builds it: numbers, variables, texts, operators,
 * function calls, matrices and their elements, sums and products.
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
  /// Represents one node of an expression tree as a closed set of cases. Each case is a nested
  /// subclass that stores its operands in readonly fields and passes a fixed tag number to the
  /// internal base constructor. Callers build nodes through the static New* factories and read them
  /// by switching on Tag, then casting to the case class to use its Item properties. Each case
  /// lists its payload through Fields; ordering, equality and hashing use the tag first and hand
  /// those arrays to UnionFields with the chosen comparer. AssignMatriceElement holds a
  /// statement_block, so expression and statement trees nest inside each other.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public class expression : IEquatable<expression>, IStructuralEquatable, IComparable<expression>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Each constant equals the number that the matching case class passes to base, so code can
    /// switch on Tag using these names. Changing a value here without changing that constructor
    /// call makes the two disagree. The numbers also set the order between cases, because CompareTo
    /// returns the tag difference when two cases differ: any Num (0) sorts before any Production
    /// (24).
    /// </summary>
    public static class Tags
    {
      public const int Num = 0;
      public const int Var = 1;
      public const int Text = 2;
      public const int Neg = 3;
      public const int Not = 4;
      public const int Add = 5;
      public const int Sub = 6;
      public const int Prod = 7;
      public const int Frac = 8;
      public const int Equal = 9;
      public const int NotEqual = 10;
      public const int GreaterThan = 11;
      public const int LessThan = 12;
      public const int GreaterThanOrEqual = 13;
      public const int LessThanOrEqual = 14;
      public const int Xor = 15;
      public const int And = 16;
      public const int Or = 17;
      public const int Column = 18;
      public const int Func = 19;
      public const int Matrice = 20;
      public const int MatriceElement = 21;
      public const int AssignMatriceElement = 22;
      public const int Summation = 23;
      public const int Production = 24;
    }

    /// <summary>
    /// Case number, set once at construction and never changed afterwards. It is checked before any
    /// field in ordering, equality and hashing.
    /// </summary>
    internal readonly int _tag;


    /// <summary>
    /// Internal, so only code in this assembly, such as the nested case classes, can create nodes.
    /// This keeps each tag paired with the subclass that owns it.
    /// </summary>
    internal expression(int tag)
    {
      this._tag = tag;
    }

    /// <summary>
    /// Switch on this before casting. Among the classes shown, only Add's constructor passes
    /// Tags.Add, so a node with that tag comes from Add.
    /// </summary>
    public int Tag
    {
      get { return this._tag; }
    }

    /// <summary>
    /// The factories are the public way to build a node. Each returns the base type, so a caller
    /// that needs the operands casts back to the case class after checking Tag.
    /// </summary>
    public static expression NewNum(double item)
    {
      return new Num(item);
    }

    public static expression NewVar(string item)
    {
      return new Var(item);
    }

    public static expression NewText(string item)
    {
      return new Text(item);
    }

    /// <summary>
    /// Unary cases take a single expression_block operand and store it unchanged.
    /// </summary>
    public static expression NewNeg(expression_block item)
    {
      return new Neg(item);
    }

    public static expression NewNot(expression_block item)
    {
      return new Not(item);
    }

    /// <summary>
    /// Binary cases store their first argument in item1 and their second in item2 with no
    /// reordering. Fields lists them in that order.
    /// </summary>
    public static expression NewAdd(expression_block item1, expression_block item2)
    {
      return new Add(item1, item2);
    }

    public static expression NewSub(expression_block item1, expression_block item2)
    {
      return new Sub(item1, item2);
    }

    public static expression NewProd(expression_block item1, expression_block item2)
    {
      return new Prod(item1, item2);
    }

    public static expression NewFrac(expression_block item1, expression_block item2)
    {
      return new Frac(item1, item2);
    }

    /// <summary>
    /// Relational cases only build a node; nothing is evaluated or compared when one is created.
    /// </summary>
    public static expression NewEqual(expression_block item1, expression_block item2)
    {
      return new Equal(item1, item2);
    }

    public static expression NewNotEqual(expression_block item1, expression_block item2)
    {
      return new NotEqual(item1, item2);
    }

    public static expression NewGreaterThan(expression_block item1, expression_block item2)
    {
      return new GreaterThan(item1, item2);
    }

    public static expression NewLessThan(expression_block item1, expression_block item2)
    {
      return new LessThan(item1, item2);
    }

    public static expression NewGreaterThanOrEqual(expression_block item1, expression_block item2)
    {
      return new GreaterThanOrEqual(item1, item2);
    }

    public static expression NewLessThanOrEqual(expression_block item1, expression_block item2)
    {
      return new LessThanOrEqual(item1, item2);
    }

    public static expression NewXor(expression_block item1, expression_block item2)
    {
      return new Xor(item1, item2);
    }

    public static expression NewAnd(expression_block item1, expression_block item2)
    {
      return new And(item1, item2);
    }

    public static expression NewOr(expression_block item1, expression_block item2)
    {
      return new Or(item1, item2);
    }

    /// <summary>
    /// Column has the same two-operand shape as the binary operators and differs from them only by
    /// its tag.
    /// </summary>
    public static expression NewColumn(expression_block item1, expression_block item2)
    {
      return new Column(item1, item2);
    }

    /// <summary>
    /// Takes a name, a list of expression_block operands, and a list of four-item tuples. The tuple
    /// list has the same shape as the one AssignFunc carries in statement.
    /// </summary>
    public static expression NewFunc(string item1, FSharpList<expression_block> item2, FSharpList<Tuple<string, Guid, Guid, expression_block>> item3)
    {
      return new Func(item1, item2, item3);
    }

    /// <summary>
    /// The two ints and the list are stored exactly as given. Nothing here relates the length of
    /// the list to the two ints.
    /// </summary>
    public static expression NewMatrice(int item1, int item2, FSharpList<expression_block> item3)
    {
      return new Matrice(item1, item2, item3);
    }

    public static expression NewMatriceElement(expression_block item1, expression_block item2, expression_block item3)
    {
      return new MatriceElement(item1, item2, item3);
    }

    /// <summary>
    /// This is the only expression case that holds a statement_block; through it an expression tree
    /// can contain statements.
    /// </summary>
    public static expression NewAssignMatriceElement(string item1, expression_block item2, expression_block item3, statement_block item4)
    {
      return new AssignMatriceElement(item1, item2, item3, item4);
    }

    /// <summary>
    /// Summation and Production take the same four arguments, a string and three expression_blocks.
    /// Only their tag, 23 or 24, tells two otherwise identical nodes apart.
    /// </summary>
    public static expression NewSummation(string item1, expression_block item2, expression_block item3, expression_block item4)
    {
      return new Summation(item1, item2, item3, item4);
    }

    public static expression NewProduction(string item1, expression_block item2, expression_block item3, expression_block item4)
    {
      return new Production(item1, item2, item3, item4);
    }

    /// <summary>
    /// Numeric literal case. The double is boxed when Fields builds its array.
    /// </summary>
    [Serializable]
    public class Num : expression
    {
      internal readonly double item;

      internal Num(double item)
        : base(0)
      {
        this.item = item;
      }

      public double Item { get { return this.item; } }

      /// <summary>
      /// Returns the payload in field order for the shared comparison, equality and hash methods. A
      /// new array is built on every call, so each comparison allocates.
      /// </summary>
      internal override object[] Fields()
      {
        return new object[] { item };
      }
    }

    /// <summary>
    /// Holds one string, like Text. The two differ only by tag (1 against 2), so a Var and a Text
    /// with the same string are not equal.
    /// </summary>
    [Serializable]
    public class Var : expression
    {
      internal readonly string item;

      internal Var(string item)
        : base(1)
      {
        this.item = item;
      }

      public string Item { get { return this.item; } }

      internal override object[] Fields()
      {
        return new object[] { item };
      }
    }

    /// <summary>
    /// Same payload shape as Var. Its tag of 2 keeps the two cases apart in every comparison.
    /// </summary>
    [Serializable]
    public class Text : expression
    {
      internal readonly string item;

      internal Text(string item)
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

    /// <summary>
    /// Unary case around one expression_block. The operand is held by reference as given.
    /// </summary>
    [Serializable]
    public class Neg : expression
    {
      internal readonly expression_block item;

      internal Neg(expression_block item)
        : base(3)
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
    /// Unary case with the same shape as Neg. It differs only by tag (4 against 3).
    /// </summary>
    [Serializable]
    public class Not : expression
    {
      internal readonly expression_block item;

      internal Not(expression_block item)
        : base(4)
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
    /// First of the two-operand cases. Every case from Add through Column has the same pair of
    /// expression_block fields and the same Fields body; only the tag passed to base differs.
    /// </summary>
    [Serializable]
    public class Add : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal Add(expression_block item1, expression_block item2)
        : base(5)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Same shape as Add, with tag 6. Item1 and Item2 keep the argument order from NewSub.
    /// </summary>
    [Serializable]
    public class Sub : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal Sub(expression_block item1, expression_block item2)
        : base(6)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Same shape as Add, with tag 7.
    /// </summary>
    [Serializable]
    public class Prod : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal Prod(expression_block item1, expression_block item2)
        : base(7)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Same shape as Add, with tag 8. Its two fields are kept in the order passed to NewFrac.
    /// </summary>
    [Serializable]
    public class Frac : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal Frac(expression_block item1, expression_block item2)
        : base(8)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// A relational node holding two operands. It is separate from the Equals methods below, which
    /// compare whole nodes.
    /// </summary>
    [Serializable]
    public class Equal : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal Equal(expression_block item1, expression_block item2)
        : base(9)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Relational case with tag 10. It has the same shape as Equal and sorts right after it among
    /// different cases.
    /// </summary>
    [Serializable]
    public class NotEqual : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal NotEqual(expression_block item1, expression_block item2)
        : base(10)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Relational case with tag 11, with the same two-operand layout.
    /// </summary>
    [Serializable]
    public class GreaterThan : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal GreaterThan(expression_block item1, expression_block item2)
        : base(11)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Relational case with tag 12, with the same two-operand layout.
    /// </summary>
    [Serializable]
    public class LessThan : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal LessThan(expression_block item1, expression_block item2)
        : base(12)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Relational case with tag 13, with the same two-operand layout.
    /// </summary>
    [Serializable]
    public class GreaterThanOrEqual : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal GreaterThanOrEqual(expression_block item1, expression_block item2)
        : base(13)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Relational case with tag 14, with the same two-operand layout.
    /// </summary>
    [Serializable]
    public class LessThanOrEqual : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal LessThanOrEqual(expression_block item1, expression_block item2)
        : base(14)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Logical case with tag 15. The two operands are stored as given.
    /// </summary>
    [Serializable]
    public class Xor : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal Xor(expression_block item1, expression_block item2)
        : base(15)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Logical case with tag 16, with the same two-operand layout as Xor.
    /// </summary>
    [Serializable]
    public class And : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal And(expression_block item1, expression_block item2)
        : base(16)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Logical case with tag 17, with the same two-operand layout as Xor.
    /// </summary>
    [Serializable]
    public class Or : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal Or(expression_block item1, expression_block item2)
        : base(17)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Two-operand case with tag 18. It has the same layout as the operators above it.
    /// </summary>
    [Serializable]
    public class Column : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;

      internal Column(expression_block item1, expression_block item2)
        : base(18)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2 };
      }
    }

    /// <summary>
    /// Holds a name, an operand list and a list of tuples, each of a string, two Guids and an
    /// expression_block. All three fields, the tuple list included, go into Fields and so into
    /// equality and hashing.
    /// </summary>
    [Serializable]
    public class Func : expression
    {
      internal readonly string item1;
      internal readonly FSharpList<expression_block> item2;
      internal readonly FSharpList<Tuple<string, Guid, Guid, expression_block>> item3;

      internal Func(string item1, FSharpList<expression_block> item2, FSharpList<Tuple<string, Guid, Guid, expression_block>> item3)
        : base(19)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
      }

      public string Item1 { get { return this.item1; } }

      public FSharpList<expression_block> Item2 { get { return this.item2; } }

      public FSharpList<Tuple<string, Guid, Guid, expression_block>> Item3 { get { return this.item3; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3 };
      }
    }

    /// <summary>
    /// Two ints and a list of expression_block elements. All three go into Fields in that order.
    /// </summary>
    [Serializable]
    public class Matrice : expression
    {
      internal readonly int item1;
      internal readonly int item2;
      internal readonly FSharpList<expression_block> item3;

      internal Matrice(int item1, int item2, FSharpList<expression_block> item3)
        : base(20)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
      }

      public int Item1 { get { return this.item1; } }

      public int Item2 { get { return this.item2; } }

      public FSharpList<expression_block> Item3 { get { return this.item3; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3 };
      }
    }

    /// <summary>
    /// Three expression_block operands, stored and listed in the order passed to NewMatriceElement.
    /// </summary>
    [Serializable]
    public class MatriceElement : expression
    {
      internal readonly expression_block item1;
      internal readonly expression_block item2;
      internal readonly expression_block item3;

      internal MatriceElement(expression_block item1, expression_block item2, expression_block item3)
        : base(21)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
      }

      public expression_block Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      public expression_block Item3 { get { return this.item3; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3 };
      }
    }

    /// <summary>
    /// Holds a string, two expression_blocks and a statement_block. Equality and hashing of this
    /// node therefore also pass through the statement_block it holds.
    /// </summary>
    [Serializable]
    public class AssignMatriceElement : expression
    {
      internal readonly string item1;
      internal readonly expression_block item2;
      internal readonly expression_block item3;
      internal readonly statement_block item4;

      internal AssignMatriceElement(string item1, expression_block item2, expression_block item3, statement_block item4)
        : base(22)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
        this.item4 = item4;
      }

      public string Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      public expression_block Item3 { get { return this.item3; } }

      public statement_block Item4 { get { return this.item4; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3, item4 };
      }
    }

    /// <summary>
    /// Holds a string and three expression_blocks. It has the same layout as Production but tag 23
    /// instead of 24.
    /// </summary>
    [Serializable]
    public class Summation : expression
    {
      internal readonly string item1;
      internal readonly expression_block item2;
      internal readonly expression_block item3;
      internal readonly expression_block item4;

      internal Summation(string item1, expression_block item2, expression_block item3, expression_block item4)
        : base(23)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
        this.item4 = item4;
      }

      public string Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      public expression_block Item3 { get { return this.item3; } }

      public expression_block Item4 { get { return this.item4; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3, item4 };
      }
    }

    /// <summary>
    /// Same layout as Summation. Its higher tag makes it sort after any Summation.
    /// </summary>
    [Serializable]
    public class Production : expression
    {
      internal readonly string item1;
      internal readonly expression_block item2;
      internal readonly expression_block item3;
      internal readonly expression_block item4;

      internal Production(string item1, expression_block item2, expression_block item3, expression_block item4)
        : base(24)
      {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
        this.item4 = item4;
      }

      public string Item1 { get { return this.item1; } }

      public expression_block Item2 { get { return this.item2; } }

      public expression_block Item3 { get { return this.item3; } }

      public expression_block Item4 { get { return this.item4; } }

      internal override object[] Fields()
      {
        return new object[] { item1, item2, item3, item4 };
      }
    }

    /// <summary>
    /// Fallback for a case without payload. Every case class shown here overrides it, so this empty
    /// array is returned only for a node built directly through the base constructor.
    /// </summary>
    internal virtual object[] Fields()
    {
      return new object[0];
    }

    /// <summary>
    /// Orders nodes by tag first and fields second. The hard cast throws InvalidCastException for a
    /// non-null object of another type. Null casts without error and returns 1, so any node sorts
    /// after null.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      expression other = (expression)obj;
      if (other == null)
        return 1;
      // For different cases the result is the tag difference: Num (0) against Add (5) gives -5.
      // With tags from 0 to 24, the subtraction cannot overflow.
      if (this._tag != other._tag)
        return this._tag - other._tag;
      // Among the classes shown, equal tags mean the same case class, so both field arrays have
      // the same length and field types in the same positions.
      return UnionFields.Compare(this.Fields(), other.Fields(), comp);
    }

    /// <summary>
    /// Typed overload for IComparable&lt;expression&gt;. It uses the FSharp.Core generic comparer,
    /// and a null argument reaches the null check above and gives 1.
    /// </summary>
    public int CompareTo(expression obj)
    {
      return this.CompareTo((object)obj, LanguagePrimitives.GenericComparer);
    }

    /// <summary>
    /// Non-generic IComparable entry. The cast throws for an argument of another type, while null
    /// passes through and also gives 1.
    /// </summary>
    public int CompareTo(object obj)
    {
      return this.CompareTo((expression)obj);
    }

    /// <summary>
    /// Uses as instead of a cast, so an object of another type gives false rather than throwing.
    /// The tags must match before any field is compared.
    /// </summary>
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      expression other = obj as expression;
      if (other == null || this._tag != other._tag)
        return false;
      return UnionFields.Equal(this.Fields(), other.Fields(), comp);
    }

    /// <summary>
    /// Typed equality with the FSharp.Core generic equality comparer. Null ends up as false in the
    /// check above.
    /// </summary>
    public bool Equals(expression obj)
    {
      return this.Equals((object)obj, LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Sealed, so no case class can redefine equality. Any argument that is not an expression
    /// becomes null and returns false.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      return this.Equals(obj as expression);
    }

    /// <summary>
    /// Combines the tag with the same field array that Equals uses. This keeps hash codes in step
    /// with equality under a given comparer.
    /// </summary>
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      return UnionFields.Hash(this._tag, this.Fields(), comp);
    }

    /// <summary>
    /// Default hash with the FSharp.Core generic equality comparer, matching the comparer used by
    /// the parameterless Equals.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
  }
}
