namespace Rose.Common.BusinessLayer.Enums
{
    /// <summary>
    /// Code of the kind of a payment term; its values are kept by the callers.
    /// </summary>
    public enum PaymentType : byte
    {
    }
}
