/*
 * Two calls to register and unregister an object; the math control regions implement it.
 */
namespace SellaVan.Common.Regions
{
    public interface ITranslatable
    {

        void Register();

        void Unregister();
    }
}
