/*
 * The kinds of core tokens handed from the regions to the lexer: one case per token, three of them
 * carrying data (a matrix size, a text, a string). Comparison and hashing go through
 * App.Support.CoreTypeHelpers.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using App.Support;

namespace SellaVan.Core.Common
{
  /// <summary>
  /// Marked as an F# union by CompilationMapping: each instance carries its case number in _tag,
  /// the 48 cases without data are shared singletons and the three data cases are nested
  /// subclasses. Equals and GetHashCode are sealed overrides, so every case, subclass or not,
  /// compares and hashes the same way.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public class core_type : IEquatable<core_type>, IStructuralEquatable, IComparable<core_type>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// One constant per case, 0 through 50, matching the numbers passed to the constructors and
    /// tested by the Is properties, so a switch on Tag can use these names.
    /// </summary>
    public static class Tags
    {
      public const int AndToken = 0;
      public const int AssignmentToken = 1;
      public const int MatriceToken = 2;
      public const int ColumnToken = 3;
      public const int CommaToken = 4;
      public const int DefToken = 5;
      public const int DivisionToken = 6;
      public const int TextToken = 7;
      public const int DrawingBeginToken = 8;
      public const int DrawingEndToken = 9;
      public const int ElseIfToken = 10;
      public const int ElseToken = 11;
      public const int EndContainerToken = 12;
      public const int EndIfToken = 13;
      public const int EndIndexToken = 14;
      public const int EndOfProgramToken = 15;
      public const int EndOptionalParametersToken = 16;
      public const int EndProgrammingLineToken = 17;
      public const int EndStatementBlockToken = 18;
      public const int EqualToToken = 19;
      public const int ExitForToken = 20;
      public const int ForToken = 21;
      public const int FormulaSeparatorToken = 22;
      public const int GreaterThanOrEqualToToken = 23;
      public const int GreaterThanToken = 24;
      public const int IfToken = 25;
      public const int LessThanOrEqualToToken = 26;
      public const int LessThanToken = 27;
      public const int LocalAssignmentToken = 28;
      public const int MinusToken = 29;
      public const int MultiplyToken = 30;
      public const int NextToken = 31;
      public const int NotEqualToToken = 32;
      public const int NotToken = 33;
      public const int OrToken = 34;
      public const int PlusToken = 35;
      public const int ProductionToken = 36;
      public const int ResultToken = 37;
      public const int StartContainerToken = 38;
      public const int StartIndexToken = 39;
      public const int StringToken = 40;
      public const int StartOptionalParametersToken = 41;
      public const int StartProgrammingLineToken = 42;
      public const int StartStatementBlockToken = 43;
      public const int StepToken = 44;
      public const int SummationToken = 45;
      public const int ThenToken = 46;
      public const int ToToken = 47;
      public const int VarToken = 48;
      public const int WhileToken = 49;
      public const int XorToken = 50;
    }

    /// <summary>
    /// Fixed at construction; Tag and every Is property read only this field, never the runtime
    /// type.
    /// </summary>
    internal readonly int _tag;

    /// <summary>
    /// Built once when the type is initialized; tags 2, 7 and 40 have no entry because those cases
    /// carry data and get a new object per token.
    /// </summary>
    internal static readonly core_type _unique_AndToken = new core_type(0);
    internal static readonly core_type _unique_AssignmentToken = new core_type(1);
    internal static readonly core_type _unique_ColumnToken = new core_type(3);
    internal static readonly core_type _unique_CommaToken = new core_type(4);
    internal static readonly core_type _unique_DefToken = new core_type(5);
    internal static readonly core_type _unique_DivisionToken = new core_type(6);
    internal static readonly core_type _unique_DrawingBeginToken = new core_type(8);
    internal static readonly core_type _unique_DrawingEndToken = new core_type(9);
    internal static readonly core_type _unique_ElseIfToken = new core_type(10);
    internal static readonly core_type _unique_ElseToken = new core_type(11);
    internal static readonly core_type _unique_EndContainerToken = new core_type(12);
    internal static readonly core_type _unique_EndIfToken = new core_type(13);
    internal static readonly core_type _unique_EndIndexToken = new core_type(14);
    internal static readonly core_type _unique_EndOfProgramToken = new core_type(15);
    internal static readonly core_type _unique_EndOptionalParametersToken = new core_type(16);
    internal static readonly core_type _unique_EndProgrammingLineToken = new core_type(17);
    internal static readonly core_type _unique_EndStatementBlockToken = new core_type(18);
    internal static readonly core_type _unique_EqualToToken = new core_type(19);
    internal static readonly core_type _unique_ExitForToken = new core_type(20);
    internal static readonly core_type _unique_ForToken = new core_type(21);
    internal static readonly core_type _unique_FormulaSeparatorToken = new core_type(22);
    internal static readonly core_type _unique_GreaterThanOrEqualToToken = new core_type(23);
    internal static readonly core_type _unique_GreaterThanToken = new core_type(24);
    internal static readonly core_type _unique_IfToken = new core_type(25);
    internal static readonly core_type _unique_LessThanOrEqualToToken = new core_type(26);
    internal static readonly core_type _unique_LessThanToken = new core_type(27);
    internal static readonly core_type _unique_LocalAssignmentToken = new core_type(28);
    internal static readonly core_type _unique_MinusToken = new core_type(29);
    internal static readonly core_type _unique_MultiplyToken = new core_type(30);
    internal static readonly core_type _unique_NextToken = new core_type(31);
    internal static readonly core_type _unique_NotEqualToToken = new core_type(32);
    internal static readonly core_type _unique_NotToken = new core_type(33);
    internal static readonly core_type _unique_OrToken = new core_type(34);
    internal static readonly core_type _unique_PlusToken = new core_type(35);
    internal static readonly core_type _unique_ProductionToken = new core_type(36);
    internal static readonly core_type _unique_ResultToken = new core_type(37);
    internal static readonly core_type _unique_StartContainerToken = new core_type(38);
    internal static readonly core_type _unique_StartIndexToken = new core_type(39);
    internal static readonly core_type _unique_StartOptionalParametersToken = new core_type(41);
    internal static readonly core_type _unique_StartProgrammingLineToken = new core_type(42);
    internal static readonly core_type _unique_StartStatementBlockToken = new core_type(43);
    internal static readonly core_type _unique_StepToken = new core_type(44);
    internal static readonly core_type _unique_SummationToken = new core_type(45);
    internal static readonly core_type _unique_ThenToken = new core_type(46);
    internal static readonly core_type _unique_ToToken = new core_type(47);
    internal static readonly core_type _unique_VarToken = new core_type(48);
    internal static readonly core_type _unique_WhileToken = new core_type(49);
    internal static readonly core_type _unique_XorToken = new core_type(50);

    /// <summary>
    /// Any int is accepted: new core_type(60) matches no Is property, and new core_type(2) reports
    /// IsMatriceToken yet cannot be cast to MatriceToken. Within this type, cases are built only by
    /// the singleton fields and the subclass constructors.
    /// </summary>
    internal core_type(int tag)
    {
      this._tag = tag;
    }

    /// <summary>
    /// For data cases the value comes from the subclass constructor's base call.
    /// </summary>
    public int Tag
    {
      get { return this._tag; }
    }

    /// <summary>
    /// Each getter returns the same shared object, so PlusToken == PlusToken holds by reference
    /// too; a deserialized token is a new object, so compare by Equals or Tag rather than by
    /// reference.
    /// </summary>
    public static core_type AndToken { get { return _unique_AndToken; } }
    public static core_type AssignmentToken { get { return _unique_AssignmentToken; } }
    public static core_type ColumnToken { get { return _unique_ColumnToken; } }
    public static core_type CommaToken { get { return _unique_CommaToken; } }
    public static core_type DefToken { get { return _unique_DefToken; } }
    public static core_type DivisionToken { get { return _unique_DivisionToken; } }
    public static core_type DrawingBeginToken { get { return _unique_DrawingBeginToken; } }
    public static core_type DrawingEndToken { get { return _unique_DrawingEndToken; } }
    public static core_type ElseIfToken { get { return _unique_ElseIfToken; } }
    public static core_type ElseToken { get { return _unique_ElseToken; } }
    public static core_type EndContainerToken { get { return _unique_EndContainerToken; } }
    public static core_type EndIfToken { get { return _unique_EndIfToken; } }
    public static core_type EndIndexToken { get { return _unique_EndIndexToken; } }
    public static core_type EndOfProgramToken { get { return _unique_EndOfProgramToken; } }
    public static core_type EndOptionalParametersToken { get { return _unique_EndOptionalParametersToken; } }
    public static core_type EndProgrammingLineToken { get { return _unique_EndProgrammingLineToken; } }
    public static core_type EndStatementBlockToken { get { return _unique_EndStatementBlockToken; } }
    public static core_type EqualToToken { get { return _unique_EqualToToken; } }
    public static core_type ExitForToken { get { return _unique_ExitForToken; } }
    public static core_type ForToken { get { return _unique_ForToken; } }
    public static core_type FormulaSeparatorToken { get { return _unique_FormulaSeparatorToken; } }
    public static core_type GreaterThanOrEqualToToken { get { return _unique_GreaterThanOrEqualToToken; } }
    public static core_type GreaterThanToken { get { return _unique_GreaterThanToken; } }
    public static core_type IfToken { get { return _unique_IfToken; } }
    public static core_type LessThanOrEqualToToken { get { return _unique_LessThanOrEqualToToken; } }
    public static core_type LessThanToken { get { return _unique_LessThanToken; } }
    public static core_type LocalAssignmentToken { get { return _unique_LocalAssignmentToken; } }
    public static core_type MinusToken { get { return _unique_MinusToken; } }
    public static core_type MultiplyToken { get { return _unique_MultiplyToken; } }
    public static core_type NextToken { get { return _unique_NextToken; } }
    public static core_type NotEqualToToken { get { return _unique_NotEqualToToken; } }
    public static core_type NotToken { get { return _unique_NotToken; } }
    public static core_type OrToken { get { return _unique_OrToken; } }
    public static core_type PlusToken { get { return _unique_PlusToken; } }
    public static core_type ProductionToken { get { return _unique_ProductionToken; } }
    public static core_type ResultToken { get { return _unique_ResultToken; } }
    public static core_type StartContainerToken { get { return _unique_StartContainerToken; } }
    public static core_type StartIndexToken { get { return _unique_StartIndexToken; } }
    public static core_type StartOptionalParametersToken { get { return _unique_StartOptionalParametersToken; } }
    public static core_type StartProgrammingLineToken { get { return _unique_StartProgrammingLineToken; } }
    public static core_type StartStatementBlockToken { get { return _unique_StartStatementBlockToken; } }
    public static core_type StepToken { get { return _unique_StepToken; } }
    public static core_type SummationToken { get { return _unique_SummationToken; } }
    public static core_type ThenToken { get { return _unique_ThenToken; } }
    public static core_type ToToken { get { return _unique_ToToken; } }
    public static core_type VarToken { get { return _unique_VarToken; } }
    public static core_type WhileToken { get { return _unique_WhileToken; } }
    public static core_type XorToken { get { return _unique_XorToken; } }

    /// <summary>
    /// These are tag tests only; the data of a true IsTextToken is read by casting, as in
    /// ((core_type.TextToken)t).Item, which works when the token came from NewTextToken.
    /// </summary>
    public bool IsAndToken { get { return this._tag == 0; } }
    public bool IsAssignmentToken { get { return this._tag == 1; } }
    public bool IsMatriceToken { get { return this._tag == 2; } }
    public bool IsColumnToken { get { return this._tag == 3; } }
    public bool IsCommaToken { get { return this._tag == 4; } }
    public bool IsDefToken { get { return this._tag == 5; } }
    public bool IsDivisionToken { get { return this._tag == 6; } }
    public bool IsTextToken { get { return this._tag == 7; } }
    public bool IsDrawingBeginToken { get { return this._tag == 8; } }
    public bool IsDrawingEndToken { get { return this._tag == 9; } }
    public bool IsElseIfToken { get { return this._tag == 10; } }
    public bool IsElseToken { get { return this._tag == 11; } }
    public bool IsEndContainerToken { get { return this._tag == 12; } }
    public bool IsEndIfToken { get { return this._tag == 13; } }
    public bool IsEndIndexToken { get { return this._tag == 14; } }
    public bool IsEndOfProgramToken { get { return this._tag == 15; } }
    public bool IsEndOptionalParametersToken { get { return this._tag == 16; } }
    public bool IsEndProgrammingLineToken { get { return this._tag == 17; } }
    public bool IsEndStatementBlockToken { get { return this._tag == 18; } }
    public bool IsEqualToToken { get { return this._tag == 19; } }
    public bool IsExitForToken { get { return this._tag == 20; } }
    public bool IsForToken { get { return this._tag == 21; } }
    public bool IsFormulaSeparatorToken { get { return this._tag == 22; } }
    public bool IsGreaterThanOrEqualToToken { get { return this._tag == 23; } }
    public bool IsGreaterThanToken { get { return this._tag == 24; } }
    public bool IsIfToken { get { return this._tag == 25; } }
    public bool IsLessThanOrEqualToToken { get { return this._tag == 26; } }
    public bool IsLessThanToken { get { return this._tag == 27; } }
    public bool IsLocalAssignmentToken { get { return this._tag == 28; } }
    public bool IsMinusToken { get { return this._tag == 29; } }
    public bool IsMultiplyToken { get { return this._tag == 30; } }
    public bool IsNextToken { get { return this._tag == 31; } }
    public bool IsNotEqualToToken { get { return this._tag == 32; } }
    public bool IsNotToken { get { return this._tag == 33; } }
    public bool IsOrToken { get { return this._tag == 34; } }
    public bool IsPlusToken { get { return this._tag == 35; } }
    public bool IsProductionToken { get { return this._tag == 36; } }
    public bool IsResultToken { get { return this._tag == 37; } }
    public bool IsStartContainerToken { get { return this._tag == 38; } }
    public bool IsStartIndexToken { get { return this._tag == 39; } }
    public bool IsStringToken { get { return this._tag == 40; } }
    public bool IsStartOptionalParametersToken { get { return this._tag == 41; } }
    public bool IsStartProgrammingLineToken { get { return this._tag == 42; } }
    public bool IsStartStatementBlockToken { get { return this._tag == 43; } }
    public bool IsStepToken { get { return this._tag == 44; } }
    public bool IsSummationToken { get { return this._tag == 45; } }
    public bool IsThenToken { get { return this._tag == 46; } }
    public bool IsToToken { get { return this._tag == 47; } }
    public bool IsVarToken { get { return this._tag == 48; } }
    public bool IsWhileToken { get { return this._tag == 49; } }
    public bool IsXorToken { get { return this._tag == 50; } }

    /// <summary>
    /// Each call builds a new object typed as core_type; a cast to MatriceToken is needed to read
    /// the sizes, and zero or negative values are not rejected.
    /// </summary>
    public static core_type NewMatriceToken(int item1, int item2)
    {
      return new MatriceToken(item1, item2);
    }

    public static core_type NewTextToken(string item)
    {
      return new TextToken(item);
    }

    public static core_type NewStringToken(string item)
    {
      return new StringToken(item);
    }

    /// <summary>
    /// Case 2; its two ints are reached through Item1 and Item2 after a cast.
    /// </summary>
    [Serializable]
    public class MatriceToken : core_type
    {
      internal readonly int item1;
      internal readonly int item2;

      /// <summary>
      /// The tag passed here must equal Tags.MatriceToken, or IsMatriceToken would disagree with
      /// the runtime type.
      /// </summary>
      internal MatriceToken(int item1, int item2)
        : base(2)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      public int Item1 { get { return this.item1; } }

      public int Item2 { get { return this.item2; } }
    }

    [Serializable]
    public class TextToken : core_type
    {
      internal readonly string item;

      /// <summary>
      /// Ties TextToken to tag 7, the value IsTextToken tests.
      /// </summary>
      internal TextToken(string item)
        : base(7)
      {
        this.item = item;
      }

      /// <summary>
      /// May be null, since NewTextToken does not check its argument.
      /// </summary>
      public string Item { get { return this.item; } }
    }

    [Serializable]
    public class StringToken : core_type
    {
      internal readonly string item;

      /// <summary>
      /// Ties StringToken to tag 40, the value IsStringToken tests.
      /// </summary>
      internal StringToken(string item)
        : base(40)
      {
        this.item = item;
      }

      public string Item { get { return this.item; } }
    }

    /// <summary>
    /// A null obj gives 1, so null sorts before every token; otherwise the helper decides, and
    /// Equals(core_type) reads the same helper's result as equality when it is 0.
    /// </summary>
    public int CompareTo(core_type obj)
    {
      if (this != null)
      {
        if (obj != null)
          return CoreTypeHelpers.CompareCoreTypesWithoutComparer(this, obj, null);
        return 1;
      }
      return obj != null ? -1 : 0;
    }

    /// <summary>
    /// A null obj casts to null and yields 1, but an object of another type throws
    /// InvalidCastException instead of returning a result.
    /// </summary>
    public int CompareTo(object obj)
    {
      return this.CompareTo((core_type)obj);
    }

    /// <summary>
    /// The comp argument is not passed on: the helper receives null, and a null obj again gives 1.
    /// Unlike CompareTo(core_type), this calls CompareCoreTypes rather than the WithoutComparer
    /// variant.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      core_type other = (core_type)obj;
      if (other != null)
        return CoreTypeHelpers.CompareCoreTypes(this, other, null);
      return 1;
    }

    /// <summary>
    /// comp is not forwarded either, so the hash depends only on the token and matches
    /// GetHashCode().
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      return CoreTypeHelpers.GetCoreTypeHashCode(this, null);
    }

    /// <summary>
    /// Sealed so the three subclasses share one hash; it routes through the comparer overload
    /// above.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Equality is the structural comparison returning 0, so Equals agrees with CompareTo(object,
    /// IComparer); a null or non-core_type obj gives false through the as cast instead of throwing.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      core_type other = obj as core_type;
      return other != null && CoreTypeHelpers.CompareCoreTypes(this, other, null) == 0;
    }

    /// <summary>
    /// Uses the same comparison as CompareTo(core_type), so a.Equals(b) is true exactly when
    /// a.CompareTo(b) is 0.
    /// </summary>
    public bool Equals(core_type obj)
    {
      return obj != null && CoreTypeHelpers.CompareCoreTypesWithoutComparer(this, obj, null) == 0;
    }

    /// <summary>
    /// Unlike CompareTo(object), an object of another type gives false here rather than an
    /// exception, because of the as cast.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      return this.Equals(obj as core_type);
    }
  }
}
