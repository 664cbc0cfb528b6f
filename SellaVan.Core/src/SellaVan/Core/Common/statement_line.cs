/*
 * Holds one statement together with a line identifier and defines equality, ordering and hashing
 * over both fields, always taking the statement first and the identifier second. Ordering compares
 * the statements with the F# generic comparer (or a supplied one) and breaks ties with an ordinal
 * string comparison. Equality and hashing use the same two fields, so pairs that are equal also
 * compare as 0 and hash alike.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;


namespace SellaVan.Core.Common
{
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class statement_line : IEquatable<statement_line>, IStructuralEquatable, IComparable, IComparable<statement_line>, IStructuralComparable
  {
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public statement Statament
    {
      get
      {
        return this.statement;
      }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public string Id
    {
      get
      {
        return this.lineId;
      }
    }

    /// <summary>
    /// Both values are stored unchecked; a null id is tolerated later, hashing as 0 and sorting
    /// before any non-null id under CompareOrdinal.
    /// </summary>
    public statement_line(statement statament, string id)
    {
      this.statement = statament;
      this.lineId = id;
    }

    /// <summary>
    /// Example: if both statements compare equal and the ids are "a" and "b", the result comes from
    /// CompareOrdinal("a", "b"), which is negative, so this pair sorts first.
    /// </summary>
    public int CompareTo(statement_line obj)
    {
      int result;
      if (this != null)
      {
        if (obj != null)
        {
          int num;
          IComparer genericComparer = LanguagePrimitives.GenericComparer;
          statement statement = this.statement;
          statement statement2 = obj.statement;
          num = statement.CompareTo((object)statement2, genericComparer);
          if (num < 0)
          {
            result = num;
          }
          else if (num > 0)
          {
            result = num;
          }
          else
          {
            result = string.CompareOrdinal(this.lineId, obj.lineId);
          }
        }
        else
        {
          // A null other pair always sorts before this one.
          result = 1;
        }
      }
      else if (obj != null)
      {
        result = -1;
      }
      else
      {
        result = 0;
      }
      return result;
    }

    public int CompareTo(object obj)
    {
      // An argument that is not a statement_line makes this cast throw InvalidCastException; null
      // casts fine and yields 1.
      return this.CompareTo((statement_line)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
      // The cast comes before the null check, so null passes through and gives 1.
      statement_line statement_line = (statement_line)obj;
      int result;
      if (this != null)
      {
        if (obj != null)
        {
          int num;
          statement statement = this.statement;
          statement statement2 = statement_line.statement;
          // The caller's comparer, not the default one, decides the statement order here.
          num = statement.CompareTo((object)statement2, comp);
          if (num < 0)
          {
            result = num;
          }
          else if (num > 0)
          {
            result = num;
          }
          else
          {
            result = string.CompareOrdinal(this.lineId, statement_line.lineId);
          }
        }
        else
        {
          result = 1;
        }
      }
      else if (obj != null)
      {
        result = -1;
      }
      else
      {
        result = 0;
      }
      return result;
    }

    public int GetHashCode(IEqualityComparer comp)
    {
      int result;
      if (this != null)
      {
        int num = 0;
        int hash = -1640531527;
        string text = this.lineId;
        int hashCode;
        if (text != null)
        {
          hashCode = text.GetHashCode();
        }
        else
        {
          hashCode = 0;
        }
        // num is still 0 here, so the shift terms vanish and num becomes the constant plus the
        // id's hash.
        num = hash + (hashCode + ((num << 6) + (num >> 2)));
        hash = -1640531527;
        statement statement = this.statement;
        int hashCode2 = statement.GetHashCode(comp);
        // The shifted previous value is mixed in, so the id hash and the statement hash do not
        // combine symmetrically.
        num = hash + (hashCode2 + ((num << 6) + (num >> 2)));
        result = num;
      }
      else
      {
        result = 0;
      }
      return result;
    }

    public override int GetHashCode()
    {
      // Uses the F# generic equality comparer so the statement hashes the same way Equals compares
      // it.
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
      bool result;
      if (this != null)
      {
        statement_line statement_line = obj as statement_line;
        if (statement_line != null)
        {
          statement statement = this.statement;
          statement statement2 = statement_line.statement;
          if (statement.Equals(statement2, comp))
          {
            // String == is an ordinal comparison, which matches the CompareOrdinal tie-break, so
            // equal pairs also compare as 0.
            result = (this.lineId == statement_line.lineId);
          }
          else
          {
            result = false;
          }
        }
        else
        {
          result = false;
        }
      }
      else
      {
        result = (null == obj);
      }
      return result;
    }

    public bool Equals(statement_line obj)
    {
      bool result;
      if (this != null)
      {
        if (obj != null)
        {
          // This overload uses the statement's own Equals rather than an external comparer.
          if (this.statement.Equals(obj.statement))
          {
            result = (this.lineId == obj.lineId);
          }
          else
          {
            result = false;
          }
        }
        else
        {
          result = false;
        }
      }
      else
      {
        result = (null == obj);
      }
      return result;
    }

    public override bool Equals(object obj)
    {
      // A null argument or one of any other type gives false rather than throwing.
      statement_line statement_line = obj as statement_line;
      bool result;
      if (statement_line != null)
      {
        result = this.Equals(statement_line);
      }
      else
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Both fields are hidden in the debugger and exposed read-only through Statament and Id.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal statement statement;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal string lineId;
  }
}
