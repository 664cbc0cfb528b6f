/*
 * Class with no members; its instances carry no data.
 */
namespace SellaVan.Common.Regions {
	public class RegionInfo {
	}
}
