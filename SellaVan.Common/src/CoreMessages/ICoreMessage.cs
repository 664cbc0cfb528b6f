namespace SellaVan.Common.CoreMessages
{
    public interface ICoreMessage
    {
        /// <summary>Gets id of the calculated region</summary>
        string RegionId { get; }

        /// <summary>Gets calculation result</summary>
        string Message { get; }

    }
}
