namespace Rose.Common.BusinessLayer.Enums
{
    /// <summary>
    /// The unit that a contract's Duration is counted in.
    /// </summary>
    public enum DurationUnit : byte
    {
        Day = 1,
        Week = 2,
        Month = 3,
        Year = 4
    }
}
