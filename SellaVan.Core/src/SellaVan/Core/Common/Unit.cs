/*
 * A base unit (m, kg, s, A, K, mol, cd) as a key of a unit map; two units are equal when their
 * names are.
 */
using System;
using Microsoft.FSharp.Core;

namespace SellaVan.Core.Common
{
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class Unit : IEquatable<Unit>
  {
    internal string name;

    public Unit(string name)
    {
      this.name = name;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string asString
    {
      get { return this.name; }
    }

    public bool Equals(Unit obj)
    {
      return obj != null && string.Equals(this.name, obj.name);
    }

    public override bool Equals(object obj)
    {
      return this.Equals(obj as Unit);
    }

    public override int GetHashCode()
    {
      return this.name != null ? this.name.GetHashCode() : 0;
    }
  }
}
