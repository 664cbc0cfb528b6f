/*
 * Observable RTF header or footer text that falls back to a default content when no text has been
 * set.
 */
namespace SellaVan.Model.Printing
{
	using SellaVan.Common.Surface;

	public class HeaderFooterContent : ObservableObject, IHeaderFooterContent
	{
        private string rtfText;
		private string DefaultContent { get; set; }

		private HeaderFooterContent()
		{ }

		public HeaderFooterContent(string defaultContent)
		{
			this.DefaultContent = defaultContent;
		}

		public HeaderFooterContent(IHeaderFooterContent other, string defaultContent)
		    : this(defaultContent)
		{
			// Reads other's getter, so the copy takes other's current text, or other's default if
			// it has none, rather than this object's default.
			this.RtfText = other.RtfText;
		}

		#region IHeaderFooterContent Members

		public string RtfText 
		{
			get
			{
				// A null text is replaced by the default and cached, so setting RtfText to null
				// brings back the default on the next read.
				if (this.rtfText == null)
				{
					this.rtfText = this.DefaultContent;
				}
                return this.rtfText;
			}
			set
			{
				this.rtfText = value;
                RaisePropertyChanged("RtfText");
			}
		}
		#endregion
	}
}
