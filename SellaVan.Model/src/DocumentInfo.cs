/*
 * Holds a document's file name and the display name derived from it, raising Changed when FileName
 * is assigned.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using System;
using System.IO;

namespace SellaVan.Model
{
    public class DocumentInfo : IDocumentInfo
    {
        public DocumentInfo(IDocumentEntity entity)
        {
            Document = entity;
        }

        /// <summary>
        /// Null until FileName is first assigned, which is the only place it is set.
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            private set
            {
                if (name != value)
                {
                    name = value;
                }
            }
        }

        private string fileName = string.Empty;
        public string FileName
        {
            get { return fileName; }
            set
            {
                // Returns early only when the current name is non-empty and equal. C:\Docs\calc.sv
                // gives Name "calc.sv". An empty or null value takes a newly generated name and
                // raises Changed every time, even when already empty.
                if (!String.IsNullOrEmpty(fileName) && fileName == value)
                {
                    return;
                }

                fileName = value;
                Name = !String.IsNullOrEmpty(fileName) ? Path.GetFileName(fileName) : Program.Instance.Documents.GenerateNewName();
                RaiseChanged();
            }
        }

        public IDocumentEntity Document { get; private set; }

        event EventHandler changed;

        public event EventHandler Changed
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        void RaiseChanged()
        {
            if (changed != null)
            {
                changed(this, EventArgs.Empty);
            }
        }
    }
}
