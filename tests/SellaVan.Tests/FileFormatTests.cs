using System.IO;
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using SellaVan.Common.Utils.Document.Versioning;
using Xunit;

namespace SellaVan.Tests
{
    public class FileFormatTests
    {
        private readonly TestEnvironment environment = TestEnvironment.Instance;

        private static string ReaderOf(string type, DocumentReadWriteType mode)
        {
            var reader = EntityReadersLibrary.GetCopyable(type, mode);
            return reader == null ? null : reader.Name;
        }

        [Fact]
        public void EachRegionTypeFindsItsReaderInEveryMode()
        {
            Assert.Equal("MathExpressionReader", ReaderOf("MathExpression", DocumentReadWriteType.Save));
            Assert.Equal("BlockReader", ReaderOf("Block", DocumentReadWriteType.Printable));
            Assert.Equal("ProgrammingRegionReader", ReaderOf("ProgrammingIfWithAssignment", DocumentReadWriteType.Save));
            Assert.Equal("MathControlRegionReader", ReaderOf("ControlRadioButtonGroup", DocumentReadWriteType.Import));
            Assert.Null(ReaderOf("PageBreak", DocumentReadWriteType.Save));

            Assert.Equal("ReferenceReader", ReaderOf("Reference", DocumentReadWriteType.Save));
            Assert.Equal("ReferenceReaderMemory", ReaderOf("Reference", DocumentReadWriteType.Clipboard));
            Assert.Equal("ReferenceReaderPrintable", ReaderOf("Reference", DocumentReadWriteType.Read));
        }

        [Fact]
        public void OlderDocumentIsConvertedAndItsBackupKeptOnlyWhenAsked()
        {
            var folder = TestEnvironment.NewFolder();
            foreach (var name in new[] { "kept", "dropped" })
            {
                var old = XDocument.Parse("<document version=\"24\" type=\"Document\"/>");
                DocumentFile.Save(old, Path.Combine(folder, name + ".cfs"));
                Assert.Equal(VersionState.NeedtoUpdate, DocumentVersioning.GetVersionState(old));
                DocumentVersioning.Convert(Path.Combine(folder, name + ".cfs"), old, name == "kept");
                Assert.Equal(VersionState.Current, DocumentVersioning.GetVersionState(DocumentFile.Load(Path.Combine(folder, name + ".cfs"))));
            }

            Assert.Equal("24", DocumentFile.Load(Path.Combine(folder, "kept_backup.cfs")).Root.Attribute("version").Value);
            Assert.False(File.Exists(Path.Combine(folder, "dropped_backup.cfs")));
            Assert.Equal(VersionState.VersionNewerThanLocal, DocumentVersioning.GetVersionState(XDocument.Parse("<document version=\"26\"/>")));
        }

        [Fact]
        public void TranslatedDocumentIsChosenByTheGroupHoldingTheStandard()
        {
            var root = XElement.Parse(
                "<document><translated-documents>" +
                "<translated-document translation-group=\"Default\"/><translated-document translation-group=\"Other\"/>" +
                "</translated-documents><translation-groups>" +
                "<translation-group name=\"Default\"><standard name=\"CEN\" language=\"en-EN\"/></translation-group>" +
                "<translation-group name=\"Other\"><standard name=\"NEN\" language=\"de-DE\"/></translation-group>" +
                "</translation-groups></document>");

            Assert.Equal("Other", root.GetTranslatedDocumentElement(new DocumentStandard("NEN", "de-DE")).Attribute("translation-group").Value);
            Assert.Equal("Default", root.GetTranslatedDocumentElement(new DocumentStandard("NEN", "en-EN")).Attribute("translation-group").Value);
            Assert.Equal(new DocumentStandard("NEN", "de-DE"), DocumentXml.GetFirstDocumentStandard(root, "Other"));
        }
    }
}
