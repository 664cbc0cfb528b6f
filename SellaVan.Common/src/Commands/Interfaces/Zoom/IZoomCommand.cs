namespace SellaVan.Common.Commands.Interfaces.Zoom
{
    using SellaVan.Common.Menu;

    public interface IZoomCommand : IStatefulCommand
    {
        /// <summary>Change zoom of the control to the specified zoom value</summary>
        void Execute(int zoom);

    }
}
