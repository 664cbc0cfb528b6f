/*
 * Inserts an image into the active document. A new image region comes from the region factory,
 * gets the canvas default style and the given image source, and is then handed to an
 * InsertImageAction that runs through the document history.
 */
using SellaVan.Common.Commands.Interfaces.Image;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Image;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Image;
using System.Windows.Media;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Image
{
    internal class InsertImageCommand : IInsertImageCommand
    {
        #region Public Methods

        public void Execute(ImageSource imageSource)
        {
            // Do not replace with "Create factory simple chaining stype" !!!
            var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);

            var imageRegion = FactoryLibrary.Factory<IRegionFactory>().ImageRegion();

            // The style is applied before the region is passed to the action, so the inserted
            // region already has the canvas defaults.
            canvas.StyleManager.SetDefaultStyle(imageRegion);

            imageRegion.ImageSource = imageSource;

            canvas.Document.History.Do(new InsertImageAction(canvas, imageRegion));

        }

        #endregion Public Methods
    }
}
