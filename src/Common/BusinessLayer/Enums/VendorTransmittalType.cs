/*
 * Two kinds of vendor transmittal, Transmittal and Comment, stored as a byte.
 */
namespace Rose.Common.BusinessLayer.Enums
{
    public enum VendorTransmittalType : byte
    {
        Transmittal = 1,
        Comment = 2
    }
}
