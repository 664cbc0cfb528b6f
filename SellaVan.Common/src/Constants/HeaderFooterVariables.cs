/*
 * Placeholder tokens, each wrapped in '#', that header and footer text can contain.
 */
namespace SellaVan.Common.Constants
{
  public static class HeaderFooterVariables
  {
    // variables for headers & footers
    public const string FileName = "#f#";
    public const string FilePath = "#p#";
    public const string PageNumber = "#n#";
    /// <summary>
    /// "#nn#" does not contain "#n#", and "#fd#" and "#ft#" do not contain "#f#", "#d#" or "#t#",
    /// so replacing one of these tokens never corrupts another.
    /// </summary>
    public const string NumberOfPages = "#nn#";
    public const string DateLastSaved = "#fd#";
    public const string TimeLastSaved = "#ft#";
    public const string Date = "#d#";
    public const string Time = "#t#";
    public const string Image = "#image#";
  }
}
