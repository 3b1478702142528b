namespace Rose.Common.BusinessLayer.Enums
{
    /// <summary>
    /// The kind of record an approval flow belongs to.
    /// </summary>
    public enum EntityType : byte
    {
        VendorTransmittalDocument = 2
    }
}
