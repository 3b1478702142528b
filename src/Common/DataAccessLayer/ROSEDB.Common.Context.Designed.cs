namespace Rose.Common.DataAccessLayer
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class ROSEDBCommonEntities : DbContext
    {
        /// <summary>
        /// Reads the connection string named ROSEDBCommonEntities from the application config, so
        /// the config file must define an entry with that name.
        /// </summary>
        public ROSEDBCommonEntities()
            : base("name=ROSEDBCommonEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model comes from a database-first mapping, so building it from code is refused.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<TUser> TUsers { get; set; }
    }
}
