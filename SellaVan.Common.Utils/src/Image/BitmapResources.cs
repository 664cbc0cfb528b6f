/*
 * Turns the embedded bitmaps and the one embedded icon of the resource table into WPF image
 * sources that XAML and code can use directly. Every public property is a static getter that
 * fetches one entry from Properties.Resources and passes it to one of two private converters:
 * BitmapToBitmapSource for System.Drawing bitmaps, or IconToBitmapSource for the App icon. Nothing
 * is stored between calls, so each read runs the whole conversion again and returns a new object.
 * Callers that show the same image often should keep the result themselves. The getters share no
 * state beyond the resource table and can be called in any order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SellaVan.Common.Utils.Image
{

    #region Class

    /// <summary>
    /// BitmapResources Class
    /// </summary>
    public class BitmapResources
    {

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Moves a GDI+ bitmap into WPF by way of a native GDI bitmap handle. The result is a new
        /// WPF bitmap with the same pixel size as the input, and the input Bitmap object is not
        /// changed. A null bitmap fails at the first call made on it, so every property relies on
        /// its resource entry existing.
        /// </summary>
        private static System.Windows.Media.Imaging.BitmapSource BitmapToBitmapSource(System.Drawing.Bitmap bitmap)
        {
            // GetHbitmap has GDI+ create a native bitmap that holds a copy of the pixels; the WPF
            // interop call below reads from such a handle, not from a System.Drawing object.
            IntPtr hBitmap = bitmap.GetHbitmap();
            // The zero palette handle supplies no palette, Int32Rect.Empty takes the whole bitmap
            // rather than a sub-rectangle, and FromEmptyOptions keeps the source size instead of
            // scaling it. The BitmapSource is not frozen here, so it belongs to the thread that
            // read the property; call Freeze on it before passing it to another thread.
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(hBitmap);
            }
        }

        /// <summary>
        /// Converts the one resource that is a System.Drawing Icon rather than a Bitmap, by
        /// round-tripping it through the ICO file format in memory instead of through a GDI handle.
        /// The declared return type is ImageSource, which is why App has a different type from
        /// every other property.
        /// </summary>
        private static ImageSource IconToBitmapSource(Icon icon)
        {
            // The returned frame may still read from this stream after the method returns, because
            // BitmapFrame.Create with its default cache option can decode on demand. Disposing the
            // stream here would therefore also need BitmapCacheOption.OnLoad to keep the image
            // readable.
            MemoryStream stream = new MemoryStream();
            // Icon.Save writes the icon in ICO format from the stream's current position, which
            // leaves the position at the end of the written data.
            icon.Save(stream);
            // Rewinds to the start. Without this, the decoder would begin reading at the end of
            // the data and find no image.
            stream.Seek(0, SeekOrigin.Begin);
            // BitmapFrame.Create chooses a decoder from the stream's contents, here the ICO data,
            // and returns a single BitmapFrame. That frame is a BitmapSource, so callers can cast
            // the result of App when they need BitmapSource members.
            return BitmapFrame.Create(stream);
        }

        /// <summary>
        /// Every property from here on has the same shape. The name is both the public name and the
        /// generated resource member it reads, so renaming or removing an embedded image breaks
        /// compilation here rather than at run time. Each read calls the converter again, so two
        /// reads of absolute1 give two distinct BitmapSource objects that are not equal by
        /// reference.
        /// </summary>
        public static BitmapSource absolute1 { get { return BitmapToBitmapSource(Properties.Resources.absolute1); } }
        public static BitmapSource addition { get { return BitmapToBitmapSource(Properties.Resources.addition); } }
        /// <summary>
        /// The Align images are ordinary per-read conversions like the rest; they carry no state
        /// and can be read in any order or not at all.
        /// </summary>
        public static BitmapSource AlignBottoms { get { return BitmapToBitmapSource(Properties.Resources.AlignBottoms); } }
        public static BitmapSource AlignCenters { get { return BitmapToBitmapSource(Properties.Resources.AlignCenters); } }
        public static BitmapSource AlignLefts { get { return BitmapToBitmapSource(Properties.Resources.AlignLefts); } }
        public static BitmapSource AlignMiddles { get { return BitmapToBitmapSource(Properties.Resources.AlignMiddles); } }
        public static BitmapSource AlignRights { get { return BitmapToBitmapSource(Properties.Resources.AlignRights); } }
        public static BitmapSource AlignTops { get { return BitmapToBitmapSource(Properties.Resources.AlignTops); } }
        /// <summary>
        /// Greek-letter names such as alpha and beta map one to one onto resources of the same
        /// spelling. The property list is only loosely alphabetical, with SellaVan, While and Var
        /// out of sequence, so position carries no meaning and a new entry can go anywhere.
        /// </summary>
        public static BitmapSource alpha { get { return BitmapToBitmapSource(Properties.Resources.alpha); } }
        public static BitmapSource And { get { return BitmapToBitmapSource(Properties.Resources.And); } }
        public static BitmapSource AssignmentIf { get { return BitmapToBitmapSource(Properties.Resources.AssignmentIf); } }
        public static BitmapSource beta { get { return BitmapToBitmapSource(Properties.Resources.beta); } }
        /// <summary>
        /// Bold, Italic, Underline, Strikethrough, Subscript and Superscript are the
        /// text-formatting images. Each getter is independent, so a toolbar that reads all six
        /// performs six separate conversions.
        /// </summary>
        public static BitmapSource Bold { get { return BitmapToBitmapSource(Properties.Resources.Bold); } }
        public static BitmapSource Bullets { get { return BitmapToBitmapSource(Properties.Resources.Bullets); } }
        public static BitmapSource cdelta { get { return BitmapToBitmapSource(Properties.Resources.cdelta); } }
        public static BitmapSource ceil { get { return BitmapToBitmapSource(Properties.Resources.ceil); } }
        public static BitmapSource cgamma { get { return BitmapToBitmapSource(Properties.Resources.cgamma); } }
        public static BitmapSource chi { get { return BitmapToBitmapSource(Properties.Resources.chi); } }
        public static BitmapSource clambda { get { return BitmapToBitmapSource(Properties.Resources.clambda); } }
        public static BitmapSource Close { get { return BitmapToBitmapSource(Properties.Resources.Close); } }

        /// <summary>
        /// SellaVan and technologo come from the same resource table and go through the same
        /// per-read bitmap conversion as the formula images around them.
        /// </summary>
        public static BitmapSource SellaVan { get { return BitmapToBitmapSource(Properties.Resources.SellaVan); } }
        public static BitmapSource CodeProof { get { return BitmapToBitmapSource(Properties.Resources.CodeProof); } }
        public static BitmapSource comega { get { return BitmapToBitmapSource(Properties.Resources.comega); } }
        public static BitmapSource Copy { get { return BitmapToBitmapSource(Properties.Resources.Copy); } }
        public static BitmapSource cosine { get { return BitmapToBitmapSource(Properties.Resources.cosine); } }
        public static BitmapSource cphi { get { return BitmapToBitmapSource(Properties.Resources.cphi); } }
        public static BitmapSource cpi { get { return BitmapToBitmapSource(Properties.Resources.cpi); } }
        public static BitmapSource cpsi { get { return BitmapToBitmapSource(Properties.Resources.cpsi); } }
        public static BitmapSource csigma { get { return BitmapToBitmapSource(Properties.Resources.csigma); } }
        public static BitmapSource ctheta { get { return BitmapToBitmapSource(Properties.Resources.ctheta); } }
        public static BitmapSource cupsilon { get { return BitmapToBitmapSource(Properties.Resources.cupsilon); } }
        public static BitmapSource Cut { get { return BitmapToBitmapSource(Properties.Resources.Cut); } }
        public static BitmapSource cxi { get { return BitmapToBitmapSource(Properties.Resources.cxi); } }
        public static BitmapSource delta { get { return BitmapToBitmapSource(Properties.Resources.delta); } }
        public static BitmapSource division { get { return BitmapToBitmapSource(Properties.Resources.division); } }
        /// <summary>
        /// Else, ElseIf, EndIf, ExitFor, For, While, If, Var and Next are the control-flow keyword
        /// images. Because each is independent, adding another keyword image needs only a new
        /// resource entry and a new one-line property.
        /// </summary>
        public static BitmapSource Else { get { return BitmapToBitmapSource(Properties.Resources.Else); } }
        public static BitmapSource ElseIf { get { return BitmapToBitmapSource(Properties.Resources.ElseIf); } }
        public static BitmapSource EndIf { get { return BitmapToBitmapSource(Properties.Resources.EndIf); } }
        public static BitmapSource epsilon { get { return BitmapToBitmapSource(Properties.Resources.epsilon); } }
        public static BitmapSource EqualTo { get { return BitmapToBitmapSource(Properties.Resources.EqualTo); } }
        public static BitmapSource eta { get { return BitmapToBitmapSource(Properties.Resources.eta); } }
        public static BitmapSource ExitFor { get { return BitmapToBitmapSource(Properties.Resources.ExitFor); } }
        public static BitmapSource exponential { get { return BitmapToBitmapSource(Properties.Resources.exponential); } }
        public static BitmapSource floor { get { return BitmapToBitmapSource(Properties.Resources.floor); } }
        /// <summary>
        /// FontBackColor and FontColor are plain images. Any colour they show is part of the bitmap
        /// itself, and nothing here tints them at run time.
        /// </summary>
        public static BitmapSource FontBackColor { get { return BitmapToBitmapSource(Properties.Resources.FontBackColor); } }
        public static BitmapSource FontColor { get { return BitmapToBitmapSource(Properties.Resources.FontColor); } }
        public static BitmapSource For { get { return BitmapToBitmapSource(Properties.Resources.For); } }
        public static BitmapSource While { get { return BitmapToBitmapSource(Properties.Resources.While); } }
        public static BitmapSource gamma { get { return BitmapToBitmapSource(Properties.Resources.gamma); } }
        public static BitmapSource GreaterThan { get { return BitmapToBitmapSource(Properties.Resources.GreaterThan); } }
        public static BitmapSource GreaterThanOrEqualTo { get { return BitmapToBitmapSource(Properties.Resources.GreaterThanOrEqualTo); } }
        public static BitmapSource If { get { return BitmapToBitmapSource(Properties.Resources.If); } }
        public static BitmapSource Var { get { return BitmapToBitmapSource(Properties.Resources.Var); } }
        public static BitmapSource inverse { get { return BitmapToBitmapSource(Properties.Resources.inverse); } }
        public static BitmapSource inverse_cosine { get { return BitmapToBitmapSource(Properties.Resources.inverse_cosine); } }
        public static BitmapSource inverse_sine { get { return BitmapToBitmapSource(Properties.Resources.inverse_sine); } }
        public static BitmapSource inverse_tangent { get { return BitmapToBitmapSource(Properties.Resources.inverse_tangent); } }
        public static BitmapSource iota { get { return BitmapToBitmapSource(Properties.Resources.iota); } }
        public static BitmapSource Italic { get { return BitmapToBitmapSource(Properties.Resources.Italic); } }
        public static BitmapSource kappa { get { return BitmapToBitmapSource(Properties.Resources.kappa); } }
        public static BitmapSource lambda { get { return BitmapToBitmapSource(Properties.Resources.lambda); } }
        public static BitmapSource LessThan { get { return BitmapToBitmapSource(Properties.Resources.LessThan); } }
        public static BitmapSource LessThanOrEqualTo { get { return BitmapToBitmapSource(Properties.Resources.LessThanOrEqualTo); } }
        public static BitmapSource logarithm { get { return BitmapToBitmapSource(Properties.Resources.logarithm); } }
        public static BitmapSource matrix_column { get { return BitmapToBitmapSource(Properties.Resources.matrix_column); } }
        public static BitmapSource maximum { get { return BitmapToBitmapSource(Properties.Resources.maximum); } }
        public static BitmapSource minimum { get { return BitmapToBitmapSource(Properties.Resources.minimum); } }
        public static BitmapSource mu { get { return BitmapToBitmapSource(Properties.Resources.mu); } }
        public static BitmapSource multiplication { get { return BitmapToBitmapSource(Properties.Resources.multiplication); } }
        public static BitmapSource natural_logarithm { get { return BitmapToBitmapSource(Properties.Resources.natural_logarithm); } }
        /// <summary>
        /// NewFile, Open, Save, Print, PrintPreview, Cut, Copy and Paste share the same converter.
        /// None of them is cached, so a menu that is rebuilt repeatedly converts them again each
        /// time.
        /// </summary>
        public static BitmapSource NewFile { get { return BitmapToBitmapSource(Properties.Resources.NewFile); } }
        public static BitmapSource Next { get { return BitmapToBitmapSource(Properties.Resources.Next); } }
        public static BitmapSource Not { get { return BitmapToBitmapSource(Properties.Resources.Not); } }
        public static BitmapSource NotEqualTo { get { return BitmapToBitmapSource(Properties.Resources.NotEqualTo); } }
        public static BitmapSource nthroot { get { return BitmapToBitmapSource(Properties.Resources.nthroot); } }
        public static BitmapSource nu { get { return BitmapToBitmapSource(Properties.Resources.nu); } }
        public static BitmapSource Numbering { get { return BitmapToBitmapSource(Properties.Resources.Numbering); } }
        public static BitmapSource o { get { return BitmapToBitmapSource(Properties.Resources.o); } }
        public static BitmapSource omega { get { return BitmapToBitmapSource(Properties.Resources.omega); } }
        public static BitmapSource Open { get { return BitmapToBitmapSource(Properties.Resources.Open); } }
        public static BitmapSource Or { get { return BitmapToBitmapSource(Properties.Resources.Or); } }
        public static BitmapSource parantheses { get { return BitmapToBitmapSource(Properties.Resources.parantheses); } }
        public static BitmapSource Paste { get { return BitmapToBitmapSource(Properties.Resources.Paste); } }
        public static BitmapSource phi { get { return BitmapToBitmapSource(Properties.Resources.phi); } }
        public static BitmapSource pi { get { return BitmapToBitmapSource(Properties.Resources.pi); } }
        public static BitmapSource power { get { return BitmapToBitmapSource(Properties.Resources.power); } }
        public static BitmapSource index { get { return BitmapToBitmapSource(Properties.Resources.index); } }
        public static BitmapSource Print { get { return BitmapToBitmapSource(Properties.Resources.Print); } }
        public static BitmapSource PrintPreview { get { return BitmapToBitmapSource(Properties.Resources.PrintPreview); } }
        public static BitmapSource product { get { return BitmapToBitmapSource(Properties.Resources.product); } }
        public static BitmapSource psi { get { return BitmapToBitmapSource(Properties.Resources.psi); } }
        public static BitmapSource Redo { get { return BitmapToBitmapSource(Properties.Resources.Redo); } }
        public static BitmapSource Refresh { get { return BitmapToBitmapSource(Properties.Resources.Refresh); } }
        public static BitmapSource rho { get { return BitmapToBitmapSource(Properties.Resources.rho); } }
        /// <summary>
        /// The rmca to rmcz run and the rmd to rmz run are two sets of letter-suffixed images. Each
        /// name must match its resource member exactly, letter for letter, because each getter is
        /// compiled against that member.
        /// </summary>
        public static BitmapSource rmca { get { return BitmapToBitmapSource(Properties.Resources.rmca); } }
        public static BitmapSource rmcb { get { return BitmapToBitmapSource(Properties.Resources.rmcb); } }
        public static BitmapSource rmcc { get { return BitmapToBitmapSource(Properties.Resources.rmcc); } }
        public static BitmapSource rmcd { get { return BitmapToBitmapSource(Properties.Resources.rmcd); } }
        public static BitmapSource rmce { get { return BitmapToBitmapSource(Properties.Resources.rmce); } }
        public static BitmapSource rmcf { get { return BitmapToBitmapSource(Properties.Resources.rmcf); } }
        public static BitmapSource rmcg { get { return BitmapToBitmapSource(Properties.Resources.rmcg); } }
        public static BitmapSource rmch { get { return BitmapToBitmapSource(Properties.Resources.rmch); } }
        public static BitmapSource rmci { get { return BitmapToBitmapSource(Properties.Resources.rmci); } }
        public static BitmapSource rmcj { get { return BitmapToBitmapSource(Properties.Resources.rmcj); } }
        public static BitmapSource rmck { get { return BitmapToBitmapSource(Properties.Resources.rmck); } }
        public static BitmapSource rmcl { get { return BitmapToBitmapSource(Properties.Resources.rmcl); } }
        public static BitmapSource rmcm { get { return BitmapToBitmapSource(Properties.Resources.rmcm); } }
        public static BitmapSource rmcn { get { return BitmapToBitmapSource(Properties.Resources.rmcn); } }
        public static BitmapSource rmco { get { return BitmapToBitmapSource(Properties.Resources.rmco); } }
        public static BitmapSource rmcp { get { return BitmapToBitmapSource(Properties.Resources.rmcp); } }
        public static BitmapSource rmcq { get { return BitmapToBitmapSource(Properties.Resources.rmcq); } }
        public static BitmapSource rmcr { get { return BitmapToBitmapSource(Properties.Resources.rmcr); } }
        public static BitmapSource rmcs { get { return BitmapToBitmapSource(Properties.Resources.rmcs); } }
        public static BitmapSource rmct { get { return BitmapToBitmapSource(Properties.Resources.rmct); } }
        public static BitmapSource rmcu { get { return BitmapToBitmapSource(Properties.Resources.rmcu); } }
        public static BitmapSource rmcv { get { return BitmapToBitmapSource(Properties.Resources.rmcv); } }
        public static BitmapSource rmcw { get { return BitmapToBitmapSource(Properties.Resources.rmcw); } }
        public static BitmapSource rmcx { get { return BitmapToBitmapSource(Properties.Resources.rmcx); } }
        public static BitmapSource rmcy { get { return BitmapToBitmapSource(Properties.Resources.rmcy); } }
        public static BitmapSource rmcz { get { return BitmapToBitmapSource(Properties.Resources.rmcz); } }
        /// <summary>
        /// The run without the c starts at rmd. There are no rma, rmb or rmc members here, so code
        /// that builds these names from letters finds members in this run only from d onward.
        /// </summary>
        public static BitmapSource rmd { get { return BitmapToBitmapSource(Properties.Resources.rmd); } }
        public static BitmapSource rme { get { return BitmapToBitmapSource(Properties.Resources.rme); } }
        public static BitmapSource rmf { get { return BitmapToBitmapSource(Properties.Resources.rmf); } }
        public static BitmapSource rmg { get { return BitmapToBitmapSource(Properties.Resources.rmg); } }
        public static BitmapSource rmh { get { return BitmapToBitmapSource(Properties.Resources.rmh); } }
        public static BitmapSource rmi { get { return BitmapToBitmapSource(Properties.Resources.rmi); } }
        public static BitmapSource rmj { get { return BitmapToBitmapSource(Properties.Resources.rmj); } }
        public static BitmapSource rmk { get { return BitmapToBitmapSource(Properties.Resources.rmk); } }
        public static BitmapSource rml { get { return BitmapToBitmapSource(Properties.Resources.rml); } }
        public static BitmapSource rmm { get { return BitmapToBitmapSource(Properties.Resources.rmm); } }
        public static BitmapSource rmn { get { return BitmapToBitmapSource(Properties.Resources.rmn); } }
        public static BitmapSource rmo { get { return BitmapToBitmapSource(Properties.Resources.rmo); } }
        public static BitmapSource rmp { get { return BitmapToBitmapSource(Properties.Resources.rmp); } }
        public static BitmapSource rmq { get { return BitmapToBitmapSource(Properties.Resources.rmq); } }
        public static BitmapSource rmr { get { return BitmapToBitmapSource(Properties.Resources.rmr); } }
        public static BitmapSource rms { get { return BitmapToBitmapSource(Properties.Resources.rms); } }
        public static BitmapSource rmt { get { return BitmapToBitmapSource(Properties.Resources.rmt); } }
        public static BitmapSource rmu { get { return BitmapToBitmapSource(Properties.Resources.rmu); } }
        public static BitmapSource rmv { get { return BitmapToBitmapSource(Properties.Resources.rmv); } }
        public static BitmapSource rmw { get { return BitmapToBitmapSource(Properties.Resources.rmw); } }
        public static BitmapSource rmx { get { return BitmapToBitmapSource(Properties.Resources.rmx); } }
        public static BitmapSource rmy { get { return BitmapToBitmapSource(Properties.Resources.rmy); } }
        public static BitmapSource rmz { get { return BitmapToBitmapSource(Properties.Resources.rmz); } }
        public static BitmapSource Save { get { return BitmapToBitmapSource(Properties.Resources.Save); } }
        public static BitmapSource sigma { get { return BitmapToBitmapSource(Properties.Resources.sigma); } }
        public static BitmapSource sine { get { return BitmapToBitmapSource(Properties.Resources.sine); } }
        public static BitmapSource square { get { return BitmapToBitmapSource(Properties.Resources.square); } }
        public static BitmapSource square_root { get { return BitmapToBitmapSource(Properties.Resources.square_root); } }
        public static BitmapSource Strikethrough { get { return BitmapToBitmapSource(Properties.Resources.Strikethrough); } }
        public static BitmapSource Subscript { get { return BitmapToBitmapSource(Properties.Resources.Subscript); } }
        public static BitmapSource subtraction { get { return BitmapToBitmapSource(Properties.Resources.subtraction); } }
        public static BitmapSource summation { get { return BitmapToBitmapSource(Properties.Resources.summation); } }
        public static BitmapSource Superscript { get { return BitmapToBitmapSource(Properties.Resources.Superscript); } }
        public static BitmapSource tangent { get { return BitmapToBitmapSource(Properties.Resources.tangent); } }
        public static BitmapSource tau { get { return BitmapToBitmapSource(Properties.Resources.tau); } }
        public static BitmapSource technologo { get { return BitmapToBitmapSource(Properties.Resources.technologo); } }
        /// <summary>
        /// The TextAlign images and the Align images near the top are separate resources, so
        /// changing one set leaves the other as it was.
        /// </summary>
        public static BitmapSource TextAlignCenter { get { return BitmapToBitmapSource(Properties.Resources.TextAlignCenter); } }
        public static BitmapSource TextAlignJustify { get { return BitmapToBitmapSource(Properties.Resources.TextAlignJustify); } }
        public static BitmapSource TextAlignLeft { get { return BitmapToBitmapSource(Properties.Resources.TextAlignLeft); } }
        public static BitmapSource TextAlignRight { get { return BitmapToBitmapSource(Properties.Resources.TextAlignRight); } }
        public static BitmapSource theta { get { return BitmapToBitmapSource(Properties.Resources.theta); } }
        public static BitmapSource Underline { get { return BitmapToBitmapSource(Properties.Resources.Underline); } }
        public static BitmapSource Undo { get { return BitmapToBitmapSource(Properties.Resources.Undo); } }
        public static BitmapSource upsilon { get { return BitmapToBitmapSource(Properties.Resources.upsilon); } }
        public static BitmapSource varepsilon { get { return BitmapToBitmapSource(Properties.Resources.varepsilon); } }
        public static BitmapSource varphi { get { return BitmapToBitmapSource(Properties.Resources.varphi); } }
        public static BitmapSource varpi { get { return BitmapToBitmapSource(Properties.Resources.varpi); } }
        public static BitmapSource varrho { get { return BitmapToBitmapSource(Properties.Resources.varrho); } }
        public static BitmapSource varsigma { get { return BitmapToBitmapSource(Properties.Resources.varsigma); } }
        public static BitmapSource vartheta { get { return BitmapToBitmapSource(Properties.Resources.vartheta); } }
        public static BitmapSource xi { get { return BitmapToBitmapSource(Properties.Resources.xi); } }
        public static BitmapSource Xor { get { return BitmapToBitmapSource(Properties.Resources.Xor); } }
        public static BitmapSource zeta { get { return BitmapToBitmapSource(Properties.Resources.zeta); } }

        /// <summary>
        /// ZoomIn and ZoomOut, like every bitmap property, return an unfrozen BitmapSource. Read
        /// them on the UI thread, for example through XAML bindings, or freeze the result before
        /// sharing it across threads.
        /// </summary>
        public static BitmapSource ZoomIn { get { return BitmapToBitmapSource(Properties.Resources.ZoomIn); } }
        public static BitmapSource ZoomOut { get { return BitmapToBitmapSource(Properties.Resources.ZoomOut); } }

        /// <summary>
        /// App is the only property that goes through IconToBitmapSource, because its resource is
        /// an Icon. It is typed ImageSource, so code that expects a BitmapSource must cast it. Each
        /// read also allocates a new MemoryStream holding the whole icon file.
        /// </summary>
        public static ImageSource App { get { return IconToBitmapSource(Properties.Resources.App); } }

        /// <summary>
        /// The Control images are plain bitmaps with the same per-read conversion; they are
        /// pictures only, not WPF controls.
        /// </summary>
        public static BitmapSource ControlCheckbox { get { return BitmapToBitmapSource(Properties.Resources.ControlCheckbox); } }
        public static BitmapSource ControlListBox { get { return BitmapToBitmapSource(Properties.Resources.ControlListBox); } }
        public static BitmapSource ControlRadioButton { get { return BitmapToBitmapSource(Properties.Resources.ControlRadioButton); } }
        public static BitmapSource ControlTextBox { get { return BitmapToBitmapSource(Properties.Resources.ControlTextBox); } }

        /// <summary>
        /// The flag images use underscores where a culture name has a hyphen, since a hyphen is not
        /// valid in a C# identifier. Code that maps a culture name such as de-DE onto these members
        /// must replace the hyphen and append the suffix exactly as written, for example de_DE_16.
        /// </summary>
        public static BitmapSource en_EN_16 { get { return BitmapToBitmapSource(Properties.Resources.en_EN_16); } }
        public static BitmapSource nl_NL_16 { get { return BitmapToBitmapSource(Properties.Resources.nl_NL_16); } }
        public static BitmapSource de_DE_16 { get { return BitmapToBitmapSource(Properties.Resources.de_DE_16); } }
        public static BitmapSource fr_FR_16 { get { return BitmapToBitmapSource(Properties.Resources.fr_FR_16); } }
        public static BitmapSource it_IT_16 { get { return BitmapToBitmapSource(Properties.Resources.it_IT_16); } }
        public static BitmapSource ro_RO_16 { get { return BitmapToBitmapSource(Properties.Resources.ro_RO_16); } }

        /// <summary>
        /// Despite the _icon suffix, these three go through the Bitmap converter rather than
        /// IconToBitmapSource, so their resources are Bitmaps. Only App is converted from an Icon.
        /// </summary>
        public static BitmapSource add_2_icon { get { return BitmapToBitmapSource(Properties.Resources.add_2_icon); } }
        public static BitmapSource edit_icon { get { return BitmapToBitmapSource(Properties.Resources.edit_icon); } }
        public static BitmapSource delete_icon { get { return BitmapToBitmapSource(Properties.Resources.delete_icon); } }
    }

    #endregion

}
