/*
 * Declares the engine contract: one parameterless Run call with no result.
 */
namespace SellaVan.Core
{
    public interface IEngine
    {
        void Run();
    }
}
