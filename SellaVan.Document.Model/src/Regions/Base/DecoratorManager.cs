using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// Manager of a container that decorates a single child (a reference around its block): the
    /// child sits where the decorating view lays it out.
    /// </summary>
    public class DecoratorManager : MathContainerManager
    {
        public DecoratorManager(IStaticRegionContainer regionContainer)
            : base(regionContainer)
        {
        }
    }
}
