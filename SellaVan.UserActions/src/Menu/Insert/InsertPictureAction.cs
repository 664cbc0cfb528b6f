/*
 * Lets the user pick an image file and inserts it. Do prepares an open-file view model with the
 * image filter and an OK callback, then shows the dialog. The insert command runs only if the
 * dialog invokes that callback.
 */
using System.Net.Mime;
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Image;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    internal class InsertPictureAction : IInsertPictureAction
    {
        public void Do()
        {
            IOpenFileViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetOpenFile();
            viewModel.FilesFilter = Program.Instance.FileManager.ImageFilesFilter;
            // The callback reads FileName when it runs, not when it is assigned. Image.FromFile
            // throws if the file cannot be read as an image. The using block disposes the GDI+
            // image right after conversion, so the image source must not depend on it afterwards.
            viewModel.OkAction = () =>
                                     {
                                         using (var image = System.Drawing.Image.FromFile(viewModel.FileName))
                                         {
                                             var imageSource = ImageHelper.ImageToImageSource(image);
                                             FactoryLibrary.Factory<IImageCommandFactory>().Insert.Execute(imageSource);
                                         }
                                     };
            Program.Instance.UI.Dialogs.ShowOpenFileDialog(viewModel);
        }
    }
}
