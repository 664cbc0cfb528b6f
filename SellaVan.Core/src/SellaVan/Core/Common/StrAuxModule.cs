/*
 * String helpers for printing results: unit powers are written as superscripts.
 */
using System.Text;
using Microsoft.FSharp.Core;

namespace SellaVan.Core.Common
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class StrAuxModule
  {
    /// <summary>
    /// Indexed by digit value, so Digits[c - '0'] picks the superscript for c.
    /// </summary>
    private const string Digits = "⁰¹²³⁴⁵⁶⁷⁸⁹";

    /// <summary>
    /// Maps character for character, so length is kept: "-2.5" becomes "⁻²·⁵"; other characters
    /// pass through, and empty input gives an empty string.
    /// </summary>
    public static string superscript(string text)
    {
      StringBuilder result = new StringBuilder();
      foreach (char c in text)
      {
        if (c >= '0' && c <= '9')
          result.Append(Digits[c - '0']);
        else if (c == '-')
          result.Append('⁻');
        else if (c == '.')
          result.Append('·');
        else
          result.Append(c);
      }
      return result.ToString();
    }
  }
}
