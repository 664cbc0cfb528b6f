/*
 * Exposes the image-insertion command through IImageCommandFactory. Each read of Insert returns a
 * new command.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Image;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Image
{
    [Factory(typeof(IImageCommandFactory))]
    public class ImageCommandFactory : IImageCommandFactory
    {
        #region Public Properties

        public IInsertImageCommand Insert
        {
            get { return new InsertImageCommand(); }
        }

        #endregion Public Properties
    }
}
