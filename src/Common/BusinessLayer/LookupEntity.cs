namespace Rose.Common.BusinessLayer
{
    /// <summary>
    /// An ID and title pair for lists of choices.
    /// </summary>
    public class LookupEntity
    {
        public int ID { get; set; }
        public string Title { get; set; }
    }
}
