namespace SellaVan.Common.Look
{
    /// <summary>
    /// The command that changes a ILook object.
    /// </summary>
    public interface IChangeLook
    {
        IChangeLook CreateUndo(ILook look);
        void Change(ILook look);
    }
}
