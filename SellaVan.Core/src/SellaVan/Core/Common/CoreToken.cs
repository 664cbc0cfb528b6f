/*
 * One token handed to the lexer: its kind and where it came from.
 */
using System;
using Microsoft.FSharp.Core;

namespace SellaVan.Core.Common
{
  /// <summary>
  /// Neither constructor argument is checked, so null is stored as given; both fields are only read
  /// afterwards, and the CompilationMapping indices put Location first and Token second.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class CoreToken
  {
    internal TokenLocation location;
    internal core_type token;

    public CoreToken(TokenLocation location, core_type token)
    {
      this.location = location;
      this.token = token;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public TokenLocation Location
    {
      get { return this.location; }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public core_type Token
    {
      get { return this.token; }
    }
  }
}
