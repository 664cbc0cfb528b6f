/*
 * Lists the nine kinds of programming region, from If through ExitFor.
 */
namespace SellaVan.Common.Regions.MathProgramming
{
    public enum ProgrammingRegionType
    {
        If,
        Else,
        ElseIf,
        EndIf,
        IfWithAssignment,
        For,
        While,
        Next,
        ExitFor
    }
}
