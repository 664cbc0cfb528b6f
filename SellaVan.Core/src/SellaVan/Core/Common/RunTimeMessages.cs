/*
 * Runtime message keys and the position they refer to.
 */
using System;
using Microsoft.FSharp.Core;

namespace SellaVan.Core.Common
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class RunTimeMessages
  {
    /// <summary>
    /// As a const its text is copied into calling assemblies at build time, so a change needs them
    /// rebuilt.
    /// </summary>
    public const string wrongParametersCount = "wrong-parameters-count";

    /// <summary>
    /// Holds a line and column with no range checks; not the same type as TokenLocation, which
    /// holds ids.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class tokenLocation
    {
      internal int line;
      internal int column;

      public tokenLocation(int line, int column)
      {
        this.line = line;
        this.column = column;
      }

      public int Line
      {
        get { return this.line; }
      }

      public int Column
      {
        get { return this.column; }
      }
    }
  }
}
