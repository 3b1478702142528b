namespace Rose.Common.DataAccessLayer
{
    /// <summary>
    /// A mapped row with an integer key, which the business wrappers read and write through ID.
    /// </summary>
    public interface IEntity
    {
        int ID { get; set; }
    }
}
