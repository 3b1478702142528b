namespace Rose.Common.BusinessLayer
{
    /// <summary>
    /// A related record of a wrapper: its ID, read and written through the owner's entity, and the
    /// wrapper of the related record itself.
    /// </summary>
    public class RelationHandler<T>
    {
        private readonly Ref<int?> id;

        public RelationHandler(Ref<int?> id, T value)
        {
            this.id = id;
            this.Value = value;
        }

        public int? ID
        {
            get { return this.id.Value; }
            set { this.id.Value = value; }
        }

        public T Value { get; private set; }
    }
}
