/*
 * Upgrades an XML document from the version on its root element to a target version by applying
 * embedded XSLT resources one step at a time. Each step's resource name is built from the folder
 * name and the step number, and each output feeds the next step. A missing resource leaves that
 * step's input unchanged. After the loop the root version is set to the target, so the result
 * carries the target version even when some steps had no stylesheet.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;

namespace SellaVan.Common.Utils.Versioning
{
	public class VersionUpdater
	{
		private static readonly Assembly assembly = Assembly.GetAssembly(typeof(VersionUpdater));
		/// <summary>
		/// Example: folder Settings and step 5 give the resource name Settings.5.xslt.
		/// </summary>
		private static readonly string XSLTTemplate = "{0}.{1}.xslt";
		private XDocument document;
		private int version;
		private string xsltFolderName;
		private string documentFileName;

		/// <summary>
		/// Initializes a new instance of the <see cref="VersionUpdater"/> class.
		/// </summary>
		/// <param name="document">The version needed to update.</param>
		/// <param name="version">The version of document.</param>
		/// <param name="xsltFolderName">Name of the XSLT folder.</param>
		/// <param name="documentFileName">The name of file document.</param>
		public VersionUpdater(XDocument document, int version, string xsltFolderName, string documentFileName)
		{
			this.document = document;
			this.version = version;
			this.xsltFolderName = xsltFolderName;
			this.documentFileName = documentFileName;
		}

		/// <summary>
		/// Gets a value indicating whether this document is need updatating.
		/// </summary>
		public bool NeedUpdate()
		{
			// The root must carry a version attribute holding an integer in invariant-culture
			// form, or parsing throws.
			int documentVersion = int.Parse(document.Root.Attribute("version").Value, CultureInfo.InvariantCulture);

			return documentVersion < version;
		}

		/// <summary>
		/// Updates this instance.
		/// </summary>
		public XDocument Update()
		{
			if (NeedUpdate())
			{
				int documentVersion = int.Parse(document.Root.Attribute("version").Value, CultureInfo.InvariantCulture);

				// Example: document version 6 and target 8 apply step 6 and then step 7, each
				// moving the document up one version.
				for (int i = documentVersion; i < version; i++)
				{
					string xsltName = string.Format(XSLTTemplate, xsltFolderName, i);
					document = TransformDocument(xsltName, document, documentFileName);
				}

				// This is set explicitly because a stylesheet's output may not carry the new
				// version number.
				document.Root.SetAttributeValue("version", version);
			}

			return document;
		}

		#region Private methods

		private static XDocument TransformDocument(string xsltName, XDocument document, string documentFileName)
		{
			using (Stream xsltStream = assembly.GetManifestResourceStream(xsltName))
			{
				if (xsltStream == null)
				{
					// Returning the input lets the chain continue past a step that has no embedded
					// stylesheet.
					return document;
				}

				XslCompiledTransform myXslTransform = new XslCompiledTransform();
				myXslTransform.Load(XmlReader.Create(xsltStream));
				XsltArgumentList myArgList = new XsltArgumentList();
				// Stylesheets receive the document file's extension as an extension object under
				// the SellaVan:fileExtension namespace.
				myArgList.AddExtensionObject("SellaVan:fileExtension", Path.GetExtension(documentFileName));

				XDocument result = new XDocument();
				using (XmlWriter myWriter = result.CreateWriter())
				{
					myXslTransform.Transform(document.CreateReader(), myArgList, myWriter);
				}

				return result;
			}
		}

		#endregion
	}
}
