namespace Rose.Common.BusinessLayer.Enums
{
    /// <summary>
    /// Code of the terms on which a contract takes effect; its values are kept by the callers.
    /// </summary>
    public enum TermsOfEffectivness : byte
    {
    }
}
