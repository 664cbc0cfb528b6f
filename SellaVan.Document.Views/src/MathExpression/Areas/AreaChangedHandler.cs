/*
 * Defines the callback signature that receives an area when it changes.
 */
namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    public delegate void AreaChangedHandler(Area area); 
}
