/*
 * Builds and queries the XML shapes of the document format. These are translated-document elements
 * chosen by translation group, the standards listed in each translation group, and property
 * elements of the form property with name and value attributes. Values are stored as text: numbers
 * are formatted with the invariant culture and booleans as 1 or 0. The typed getters parse these
 * values back the same way.
 */
using System.Globalization;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;

namespace SellaVan.Common.Utils.Document.Helpers
{
	public static class DocumentXml
	{
		public const string TranslatedDocumentXPath = "translated-documents/translated-document";
		/// <summary>
		/// {0} is the standard name and {1} the language; both must match the same standard child.
		/// </summary>
		public const string TranslationGroupXPath = "translation-groups/translation-group[standard/@name='{0}' and standard/@language='{1}']";
		public const string TranslationGroupFirstStandardXPath = "translation-groups/translation-group[@name='{0}']/standard[1]";

		public static string GetTranslatedDocumentXPath(
			XElement rootElement, DocumentStandard standard)
		{
			var translationGroupElement = rootElement.XPathSelectElement(
					string.Format(TranslationGroupXPath, standard.Standard, standard.Language));
			var translationGroupName = translationGroupElement == null ?
					"Default" : translationGroupElement.Attribute("name").Value;
			return string.Format("{0}[@translation-group='{1}']",
				TranslatedDocumentXPath, translationGroupName);
		}

		/// <summary>
		/// Returns null when no translated document carries the resolved group name.
		/// </summary>
		public static XElement GetTranslatedDocumentElement(
			this XElement rootElement, DocumentStandard standard)
		{
			var xPath = DocumentXml.GetTranslatedDocumentXPath(rootElement, standard);
			return rootElement.XPathSelectElement(xPath);
		}

		/// <summary>
		/// Returns the first standard listed in the named group, or the type's default value when
		/// the group or standard is missing.
		/// </summary>
		public static DocumentStandard GetFirstDocumentStandard(
			XElement rootElement, string translationGroup)
		{
			var standardElement = rootElement.XPathSelectElement(
				string.Format(TranslationGroupFirstStandardXPath, translationGroup));
			if (standardElement != null)
			{
				return new DocumentStandard(standardElement.Attribute("name").Value,
					standardElement.Attribute("language").Value);
			}
			return default(DocumentStandard);
		}

		/// <summary>
		/// The params content becomes the element's children or attributes.
		/// </summary>
		public static XElement NewPropertyElement(string name, params object[] content)
		{
			return new XElement("property",
				new XAttribute("name", name),
				content);
		}

		public static string NewPropertiesElementName()
		{
			return XmlTagNames.Properties;
		}

		public static XElement GetPropertyElement(XElement parent, string name)
		{
			return parent.XPathSelectElement(string.Format("property[@name='{0}']", name));
		}

		public static XElement NewPropertyElement(string name, string value)
		{
			// A null value is stored as an empty value attribute, so the element always has one.
			return NewPropertyElement(name, new XAttribute("value", value ?? string.Empty));
		}

		/// <summary>
		/// The invariant culture keeps the decimal point, so 1.5 is written as "1.5" whatever the
		/// user's locale.
		/// </summary>
		public static XElement NewPropertyElement(string name, double value)
		{
			return DocumentXml.NewPropertyElement(
				name, value.ToString(CultureInfo.InvariantCulture));
		}

		public static XElement NewPropertyElement(string name, bool value)
		{
			// Writes the value text "1" or "0", which is what GetPropertyValueBool tests for.
			return DocumentXml.NewPropertyElement(name, value ? 1 : 0);
		}

		/// <summary>
		/// A missing property element or value attribute causes a NullReferenceException;
		/// ExistsPropertyValue can be checked first.
		/// </summary>
		public static string GetXmlPropertyValue(XElement parent, string name)
		{
			var element = parent.XPathSelectElement(string.Format("property[@name='{0}']", name));
			return element.Attribute("value").Value;
		}

		public static bool ExistsPropertyValue(this XElement parent, string name)
		{
			var element = parent.XPathSelectElement(string.Format("property[@name='{0}']", name));
			return element != null;
		}

		public static string GetPropertyValue(this XElement parent, string name)
		{
			return DocumentXml.GetXmlPropertyValue(parent, name);
		}

		public static double GetPropertyValueDouble(XElement parent, string name)
		{
			var value = DocumentXml.GetPropertyValue(parent, name);
			// Parses with the invariant culture to match NewPropertyElement(double); any other
			// text throws FormatException.
			return double.Parse(value, CultureInfo.InvariantCulture);
		}

		public static int GetPropertyValueInt(this XElement parent, string name)
		{
			var value = DocumentXml.GetPropertyValue(parent, name);
			return int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static bool GetPropertyValueBool(this XElement parent, string name)
		{
			var value = DocumentXml.GetPropertyValue(parent, name);
			// Only the exact text "1" is true; "true" or "0" both give false.
			return value == "1";
		}

		/// <summary>
		/// The property element must already exist. Passing null removes the value attribute, as
		/// SetAttributeValue does in LINQ to XML.
		/// </summary>
		public static void SetPropertyValue(XElement parent, string name, object value)
		{
			DocumentXml.GetPropertyElement(parent, name).SetAttributeValue("value", value);
		}

		public static void SetPropertyValue(XElement parent, string name, bool value)
		{
			// Uses 1 or 0, as NewPropertyElement(bool) does, so GetPropertyValueBool reads it
			// back.
			DocumentXml.GetPropertyElement(parent, name).SetAttributeValue("value", value ? 1 : 0);
		}

	}
}
