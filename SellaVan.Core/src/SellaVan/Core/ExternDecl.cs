/*
 * Defines exception types that each carry the offending input with them. Seven of them hold one
 * string, read back through Data0, while IncorrectUnits holds two Unit-to-double dictionaries,
 * read through Data0 and Data1. In every type, Equals(object) narrows its argument to Exception
 * and hands off to Equals(Exception), and GetHashCode() passes the F# generic equality comparer to
 * GetHashCode(IEqualityComparer). Hashing and equality therefore turn only on the carried values,
 * never on message, stack trace or inner exception. Instances share no state and need no
 * particular order of calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using SellaVan.Core.Common;
using Unit = SellaVan.Core.Common.Unit;

namespace SellaVan.Core
{
  /// <summary>
  /// Carries the rejected separator text. Two instances are equal when the other is an
  /// InvalidDotSep, or derives from it, and holds an equal Data0.
  /// </summary>
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.Exception)]
  public class InvalidDotSep : Exception, IStructuralEquatable
  {
    /// <summary>
    /// Set only by the one-argument constructor. The parameterless and deserializing constructors
    /// leave it null, and equality and hashing accept null as an ordinary value.
    /// </summary>
    internal string separatorText;

    /// <summary>
    /// Stores data0 as given, null included. The base constructor runs with no arguments, so
    /// Message keeps the default Exception text rather than data0.
    /// </summary>
    public InvalidDotSep(string data0)
    {
      separatorText = data0;
    }

    /// <summary>
    /// Leaves separatorText null, so any two instances built this way compare equal and share one
    /// hash code.
    /// </summary>
    public InvalidDotSep() : base() { }

    /// <summary>
    /// Adds nothing beyond base serialization. The SecurityPermission demand makes callers without
    /// serialization formatter permission fail before any state is written.
    /// </summary>
    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

        /// <summary>
        /// Used by the runtime formatter to restore base Exception state from info; nothing else is
        /// read here.
        /// </summary>
        protected InvalidDotSep(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    /// <summary>
    /// CompilationMapping tells F# that this property is field index 0 of the exception.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Data0
    {
      get
      {
        return separatorText;
      }
    }
    /// <summary>
    /// Derives the hash from Data0 alone, so it agrees with Equals: equal strings give equal
    /// hashes. The comp argument plays no part in hashing the string.
    /// </summary>
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      if ((this as InvalidDotSep) != null)
      {
        int num = 0;
        // num is still 0 when the shift term is computed, so (0 << 6) + (0 >> 2) adds nothing and
        // the result is the constant plus the string hash. A null Data0 gives just -1640531527. In
        // the default unchecked context, overflow wraps instead of throwing.
        num = -1640531527 + (this.Data0 != null ? this.Data0.GetHashCode() : 0) + ((num << 6) + (num >> 2));
        return num;
      }
      else
      {
        return 0;
      }
    }
    /// <summary>
    /// Passes the F# generic equality comparer, so a plain GetHashCode call and a structural one
    /// return the same value.
    /// </summary>
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Structural equality entry point for F# and IStructuralEquatable callers. A null or
    /// non-Exception obj gives false.
    /// </summary>
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      if ((this as InvalidDotSep) != null)
      {
        Exception exp = obj as Exception;
        if (exp != null)
        {
          InvalidDotSep inv = exp as InvalidDotSep;
          // TypeTestGeneric succeeds for InvalidDotSep and its subclasses, so inv is non-null
          // whenever Data0 is read. object.Equals counts two null strings as equal and otherwise
          // compares characters ordinally; comp is not consulted.
          if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidDotSep>(exp) && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    /// <summary>
    /// Makes the same test as the structural overload, using an as-cast. For example, new
    /// InvalidDotSep(",") equals another new InvalidDotSep(","), but not new InvalidDotSep(";") and
    /// not new DatabaseError(",").
    /// </summary>
    public bool Equals(Exception obj)
    {
      if ((this as InvalidDotSep) != null)
      {
        if (obj != null)
        {
          Exception exp = obj as Exception;
          InvalidDotSep inv = exp as InvalidDotSep;
          if (inv != null && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    /// <summary>
    /// Routes Exception arguments to Equals(Exception). Strings, null and any other objects give
    /// false, so a foreign type never causes a throw.
    /// </summary>
    public override bool Equals(object obj)
    {
      Exception exp = obj as Exception;
      if (exp != null)
      {
        return this.Equals(exp);
      }
      else
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Carries the failure detail text and follows the same equality scheme, so a DatabaseError never
  /// equals another exception type even when the text matches.
  /// </summary>
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.Exception)]
  public class DatabaseError : Exception, IStructuralEquatable
  {
    /// <summary>
    /// Holds the detail exactly as passed. It is not placed in Message, so handlers must read Data0
    /// to see it.
    /// </summary>
    internal string detail;

    public DatabaseError(string data0)
    {
      detail = data0;
    }

    /// <summary>
    /// Leaves detail null, and two such instances compare equal.
    /// </summary>
    public DatabaseError() : base() { }

    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

        protected DatabaseError(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Data0
    {
      get
      {
        return detail;
      }
    }
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      if ((this as DatabaseError) != null)
      {
        int num = 0;
        // Hashes the same way as the separator error. A DatabaseError and an InvalidDotSep with
        // equal text get the same hash code, which is allowed because Equals still tells them
        // apart.
        num = -1640531527 + (this.Data0 != null ? this.Data0.GetHashCode() : 0) + ((num << 6) + (num >> 2));
        return num;
      }
      else
      {
        return 0;
      }
    }
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      if ((this as DatabaseError) != null)
      {
        Exception exp = obj as Exception;
        if (exp != null)
        {
          DatabaseError db = exp as DatabaseError;
          // Requires obj to be a DatabaseError. Although comp is passed in, the string is compared
          // with object.Equals.
          if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<DatabaseError>(exp) && (object.Equals(this.Data0, db.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public bool Equals(Exception obj)
    {
      if ((this as DatabaseError) != null)
      {
        if (obj != null)
        {
          Exception exp = obj as Exception;
          DatabaseError db = exp as DatabaseError;
          // A null obj was already ruled out above, so false here means either another exception
          // type or a different detail string.
          if (db != null && (object.Equals(this.Data0, db.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    /// <summary>
    /// Any argument that is not an Exception gives false without further checks.
    /// </summary>
    public override bool Equals(object obj)
    {
      Exception exp = obj as Exception;
      if (exp != null)
      {
        return this.Equals(exp);
      }
      else
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Carries the font name that was rejected. Equality is by exact, case-sensitive string match, so
  /// "Arial" and "arial" give unequal errors.
  /// </summary>
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.Exception)]
  public class InvalidFontName : Exception, IStructuralEquatable
  {
    /// <summary>
    /// Not validated or trimmed here, so leading or trailing spaces take part in equality and
    /// hashing.
    /// </summary>
    internal string fontName;

    public InvalidFontName(string data0)
    {
      fontName = data0;
    }

    public InvalidFontName() : base() { }

    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

        protected InvalidFontName(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Data0
    {
      get
      {
        return fontName;
      }
    }
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      if ((this as InvalidFontName) != null)
      {
        int num = 0;
        // With num starting at 0, the result is the constant plus the name's string hash; two
        // equal names always hash alike.
        num = -1640531527 + (this.Data0 != null ? this.Data0.GetHashCode() : 0) + ((num << 6) + (num >> 2));
        return num;
      }
      else
      {
        return 0;
      }
    }
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      if ((this as InvalidFontName) != null)
      {
        Exception exp = obj as Exception;
        if (exp != null)
        {
          InvalidFontName inv = exp as InvalidFontName;
          // Two instances built with the parameterless constructor both hold null and compare
          // equal through object.Equals.
          if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidFontName>(exp) && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public bool Equals(Exception obj)
    {
      if ((this as InvalidFontName) != null)
      {
        if (obj != null)
        {
          Exception exp = obj as Exception;
          InvalidFontName inv = exp as InvalidFontName;
          // Equality needs both the type match and an equal name; a subclass instance holding the
          // same name also passes the as-cast.
          if (inv != null && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    /// <summary>
    /// Narrows obj to Exception so that the typed overload does the real comparison.
    /// </summary>
    public override bool Equals(object obj)
    {
      Exception exp = obj as Exception;
      if (exp != null)
      {
        return this.Equals(exp);
      }
      else
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Carries the rejected font size as text, not as a number.
  /// </summary>
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.Exception)]
  public class InvalidFontSize : Exception, IStructuralEquatable
  {
    /// <summary>
    /// Because the size stays a string, "12" and "12.0" give unequal errors with different hashes,
    /// even though they could name the same size.
    /// </summary>
    internal string fontSize;

    public InvalidFontSize(string data0)
    {
      fontSize = data0;
    }

    public InvalidFontSize() : base() { }

    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

        protected InvalidFontSize(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Data0
    {
      get
      {
        return fontSize;
      }
    }
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      if ((this as InvalidFontSize) != null)
      {
        int num = 0;
        // The hash depends only on the size text. Null text contributes 0, which leaves only the
        // constant.
        num = -1640531527 + (this.Data0 != null ? this.Data0.GetHashCode() : 0) + ((num << 6) + (num >> 2));
        return num;
      }
      else
      {
        return 0;
      }
    }
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      if ((this as InvalidFontSize) != null)
      {
        Exception exp = obj as Exception;
        if (exp != null)
        {
          InvalidFontSize inv = exp as InvalidFontSize;
          // Compares the stored texts ordinally; numeric meaning is never considered.
          if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidFontSize>(exp) && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public bool Equals(Exception obj)
    {
      if ((this as InvalidFontSize) != null)
      {
        if (obj != null)
        {
          Exception exp = obj as Exception;
          InvalidFontSize inv = exp as InvalidFontSize;
          // A false here covers both a different exception type and a different size text.
          if (inv != null && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public override bool Equals(object obj)
    {
      Exception exp = obj as Exception;
      if (exp != null)
      {
        return this.Equals(exp);
      }
      else
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Carries the rejected font style text under the same equality rules as the other single-string
  /// errors.
  /// </summary>
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.Exception)]
  public class InvalidFontStyle : Exception, IStructuralEquatable
  {
    /// <summary>
    /// Stored as received. An empty string and null are distinct values here, so they compare
    /// unequal.
    /// </summary>
    internal string fontStyle;

    public InvalidFontStyle(string data0)
    {
      fontStyle = data0;
    }

    public InvalidFontStyle() : base() { }

    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

        protected InvalidFontStyle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Data0
    {
      get
      {
        return fontStyle;
      }
    }
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      if ((this as InvalidFontStyle) != null)
      {
        int num = 0;
        // An empty style hashes as the constant plus the empty string's hash, while null yields
        // the constant alone.
        num = -1640531527 + (this.Data0 != null ? this.Data0.GetHashCode() : 0) + ((num << 6) + (num >> 2));
        return num;
      }
      else
      {
        return 0;
      }
    }
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      if ((this as InvalidFontStyle) != null)
      {
        Exception exp = obj as Exception;
        if (exp != null)
        {
          InvalidFontStyle inv = exp as InvalidFontStyle;
          // Only an InvalidFontStyle, or a subclass, with an equal style string returns true.
          if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidFontStyle>(exp) && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public bool Equals(Exception obj)
    {
      if ((this as InvalidFontStyle) != null)
      {
        if (obj != null)
        {
          Exception exp = obj as Exception;
          InvalidFontStyle inv = exp as InvalidFontStyle;
          // Identical text in an InvalidFontName does not match, because the as-cast fails first.
          if (inv != null && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public override bool Equals(object obj)
    {
      Exception exp = obj as Exception;
      if (exp != null)
      {
        return this.Equals(exp);
      }
      else
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Carries the rejected line style text; two instances are equal when their style strings match
  /// exactly.
  /// </summary>
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.Exception)]
  public class InvalidLineStyle : Exception, IStructuralEquatable
  {
    /// <summary>
    /// Exposed read-only through Data0; nothing in this type changes it after construction.
    /// </summary>
    internal string lineStyle;

    public InvalidLineStyle(string data0)
    {
      lineStyle = data0;
    }

    public InvalidLineStyle() : base() { }

    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

        protected InvalidLineStyle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Data0
    {
      get
      {
        return lineStyle;
      }
    }
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      if ((this as InvalidLineStyle) != null)
      {
        int num = 0;
        // Same single-field hash: the constant plus the style string's hash, or the constant alone
        // for null.
        num = -1640531527 + (this.Data0 != null ? this.Data0.GetHashCode() : 0) + ((num << 6) + (num >> 2));
        return num;
      }
      else
      {
        return 0;
      }
    }
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      if ((this as InvalidLineStyle) != null)
      {
        Exception exp = obj as Exception;
        if (exp != null)
        {
          InvalidLineStyle inv = exp as InvalidLineStyle;
          // The comp argument is accepted for the IStructuralEquatable contract, but the string
          // comparison ignores it.
          if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidLineStyle>(exp) && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public bool Equals(Exception obj)
    {
      if ((this as InvalidLineStyle) != null)
      {
        if (obj != null)
        {
          Exception exp = obj as Exception;
          InvalidLineStyle inv = exp as InvalidLineStyle;
          // The typed overload reaches the same result as the structural one for any pair of
          // instances.
          if (inv != null && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public override bool Equals(object obj)
    {
      Exception exp = obj as Exception;
      if (exp != null)
      {
        return this.Equals(exp);
      }
      else
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Carries the rejected arrow scale as text, compared exactly as written.
  /// </summary>
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.Exception)]
  public class InvalidArrowScale : Exception, IStructuralEquatable
  {
    /// <summary>
    /// Since the scale is a string, "1.5" and "1.50" are different values for both equality and
    /// hashing.
    /// </summary>
    internal string arrowScale;

    public InvalidArrowScale(string data0)
    {
      arrowScale = data0;
    }

    public InvalidArrowScale() : base() { }

    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

        protected InvalidArrowScale(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Data0
    {
      get
      {
        return arrowScale;
      }
    }
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      if ((this as InvalidArrowScale) != null)
      {
        int num = 0;
        // The hash comes from the scale text alone, keeping it consistent with the Data0
        // comparison in Equals.
        num = -1640531527 + (this.Data0 != null ? this.Data0.GetHashCode() : 0) + ((num << 6) + (num >> 2));
        return num;
      }
      else
      {
        return 0;
      }
    }
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      if ((this as InvalidArrowScale) != null)
      {
        Exception exp = obj as Exception;
        if (exp != null)
        {
          InvalidArrowScale inv = exp as InvalidArrowScale;
          // Returns true only when the type test passes and the scale strings are equal.
          if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidArrowScale>(exp) && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public bool Equals(Exception obj)
    {
      if ((this as InvalidArrowScale) != null)
      {
        if (obj != null)
        {
          Exception exp = obj as Exception;
          InvalidArrowScale inv = exp as InvalidArrowScale;
          // A null obj is rejected above, so inv being null means a different exception type.
          if (inv != null && (object.Equals(this.Data0, inv.Data0)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public override bool Equals(object obj)
    {
      Exception exp = obj as Exception;
      if (exp != null)
      {
        return this.Equals(exp);
      }
      else
      {
        return false;
      }
    }
  }

  /// <summary>
  /// Carries two dictionaries keyed by Unit with double values. Equality and hashing combine both,
  /// in order.
  /// </summary>
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.Exception)]
  public class IncorrectUnits : Exception, IStructuralEquatable
  {
    /// <summary>
    /// First dictionary, exposed as Data0. The reference is stored as given and not copied, so
    /// later changes by the caller show through Data0.
    /// </summary>
    internal Dictionary<Unit, double> firstUnits;
    /// <summary>
    /// Second dictionary, exposed as Data1, stored by reference in the same way.
    /// </summary>
    internal Dictionary<Unit, double> secondUnits;

    /// <summary>
    /// Either argument may be null; hashing and equality handle null without throwing.
    /// </summary>
    public IncorrectUnits(Dictionary<Unit, double> data0, Dictionary<Unit, double> data1)
    {
      firstUnits = data0;
      secondUnits = data1;
    }

    /// <summary>
    /// Leaves both dictionaries null, so two such instances compare equal.
    /// </summary>
    public IncorrectUnits() : base() { }

    [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      base.GetObjectData(info, context);
    }

        protected IncorrectUnits(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Dictionary<Unit, double> Data0
    {
      get
      {
        return firstUnits;
      }
    }
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public Dictionary<Unit, double> Data1
    {
      get
      {
        return secondUnits;
      }
    }
    /// <summary>
    /// Combines the hashes of Data1 and then Data0 through F# generic hashing. Dictionary does not
    /// override GetHashCode, so each contributes a reference-based hash, and a null dictionary
    /// contributes 0.
    /// </summary>
    public virtual int GetHashCode(IEqualityComparer comp)
    {
      if ((this as IncorrectUnits) != null)
      {
        int num = 0;
        // num is 0 here, so after this step num = constant + h1, where h1 is the hash of Data1.
        num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Dictionary<Unit, double>>(comp, this.Data1) + ((num << 6) + (num >> 2));
        // Mixes the previous num into the result. If the first step had left num = 4, the shifts
        // add 256 + 1 = 257, giving constant + h0 + 257. Swapping the two dictionaries therefore
        // usually changes the hash.
        num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Dictionary<Unit, double>>(comp, this.Data0) + ((num << 6) + (num >> 2));
        return num;
      }
      else
      {
        return 0;
      }
    }
    public override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Structural comparison of both dictionaries using comp; both must match for true.
    /// </summary>
    public virtual bool Equals(object obj, IEqualityComparer comp)
    {
      if ((this as IncorrectUnits) != null)
      {
        Exception exp = obj as Exception;
        if (exp != null)
        {
          IncorrectUnits inv = exp as IncorrectUnits;
          // F# generic equality falls back to Dictionary's inherited Equals, which is reference
          // equality. Dictionaries with the same entries still differ unless they are the same
          // objects or both null.
          if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<IncorrectUnits>(exp) && (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Dictionary<Unit, double>>(comp, this.Data0, inv.Data0) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Dictionary<Unit, double>>(comp, this.Data1, inv.Data1)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    public bool Equals(Exception obj)
    {
      if ((this as IncorrectUnits) != null)
      {
        if (obj != null)
        {
          Exception exp = obj as Exception;
          IncorrectUnits inv = exp as IncorrectUnits;
          // The ER variant gives the same reference comparison for these dictionary fields, so
          // this overload agrees with the structural one.
          if (inv != null && (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Dictionary<Unit, double>>(this.Data0, inv.Data0) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Dictionary<Unit, double>>(this.Data1, inv.Data1)))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          return false;
        }
      }
      else
      {
        return obj == null;
      }
    }
    /// <summary>
    /// Non-Exception arguments give false; everything else is decided by Equals(Exception).
    /// </summary>
    public override bool Equals(object obj)
    {
      Exception exp = obj as Exception;
      if (exp != null)
      {
        return this.Equals(exp);
      }
      else
      {
        return false;
      }
    }
  }
}
