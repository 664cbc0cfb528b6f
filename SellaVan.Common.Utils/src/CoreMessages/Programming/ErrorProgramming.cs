/*
 * Base for programming statement errors located by region id only.
 */
namespace SellaVan.Common.Utils.CoreMessages.Programming
{
    public abstract class ErrorProgramming : CoreMessage
    {
        protected ErrorProgramming(string regionId)
            : base(regionId)
        {
        }
    }
}
