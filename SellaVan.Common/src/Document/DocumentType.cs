namespace SellaVan.Common.Document
{
    public enum DocumentType
    {
        /// <summary>
        /// Unknown document type
        /// </summary>
        Unknown,
        /// <summary>
        /// Sellavan document type
        /// </summary>
        SellaVan,
        /// <summary>
        /// Belnonix specific sellavan document type
        /// </summary>
        SellaVanBelnonix,
        /// <summary>
        /// Template document type
        /// </summary>
        Template,
        Normal,
        New,
        Document,
        MathProgrammingDocument,
        TechnosoftDocument
    }
}
