/*
 * Stateful contract that moves a region to the front or back, using the OrderRegionMode enum
 * below.
 */
namespace SellaVan.Common.Commands.Interfaces.Region
{
    using SellaVan.Common.Menu;

    public interface IOrderRegionCommand : IStatefulCommand
	{
		void Execute(OrderRegionMode mode);
	}

	public enum OrderRegionMode
	{
		BringToFront,
		SendToBack,
		/// <summary>
		/// Front and Back are aliases that share the values of BringToFront (0) and SendToBack (1).
		/// </summary>
		Front = BringToFront,
		Back = SendToBack
	}
}
