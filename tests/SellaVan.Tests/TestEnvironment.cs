using System;
using System.Collections.Generic;
using System.IO;
using SellaVan.Common.Application;
using SellaVan.Common.Document;
using SellaVan.Common.Services;
using SellaVan.Common.Utils;

namespace SellaVan.Tests
{
    /// <summary>
    /// The providers that the program registers at start-up and the tests need: a data folder of
    /// their own, and a document manager whose file locks do nothing.
    /// </summary>
    internal class TestEnvironment : IEnvironmentSettings, IDocumentEntityManager, IDocumentEntityUnlocker
    {
        public static readonly TestEnvironment Instance = new TestEnvironment();

        static TestEnvironment()
        {
            Program.Instance.RegisterProvider((IEnvironmentSettings)Instance);
            Program.Instance.RegisterProvider((IDocumentEntityManager)Instance);
        }

        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "SellaVanTests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public string DataFolder = NewFolder();

        public bool AutomaticCalculation { get; set; }
        public string ApplicationName { get { return "SellaVan"; } }
        public string CompanySite { get { return string.Empty; } }
        public string SellaVanFileExtension { get { return ".cfs"; } }
        public string TemplateFileExtension { get { return ".cts"; } }
        public string ApplicationDataFolder { get { return DataFolder; } }
        public string HelpFileName { get { return string.Empty; } }

        public IDocumentEntityUnlocker GetUnlocker(string fileName) { return this; }
        public void Dispose() { }

        public void Initialize(IDocumentInfoManager infoManager) { throw new NotSupportedException(); }
        public void Initialize(IDocumentViewManager viewManager) { throw new NotSupportedException(); }
        public IEnumerable<IDocumentEntity> All { get { throw new NotSupportedException(); } }
        public event EventHandler ActiveDocumentChanged { add { } remove { } }
        public IDocumentEntity ActiveDocument { get { return null; } }
        public IDocumentEntity New(string fileName) { throw new NotSupportedException(); }
        public IDocumentEntity NewFromTemplate(string templateFileName) { throw new NotSupportedException(); }
        public void Activate(IDocumentEntity documentEntity) { throw new NotSupportedException(); }
        public void Remove(IDocumentEntity documentEntity) { throw new NotSupportedException(); }
        public string GenerateNewName() { throw new NotSupportedException(); }
        public void Lock(string fileName) { }
        public void Unlock(string fileName) { }
        public void SetDocumentsStandard(DocumentStandard standard, bool alwaysSet) { throw new NotSupportedException(); }
        public event EventHandler DocumentsStandardChanged { add { } remove { } }
    }
}
