/*
 * Entity Framework 6 context for the contract database. It opens through the connection string
 * named ROSEDBContractEntities in the application configuration. It exposes one virtual DbSet per
 * mapped table, and these sets are how rows of every entity class in this namespace are queried
 * and added.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class ROSEDBContractEntities : DbContext
    {
        public ROSEDBContractEntities()
            : base("name=ROSEDBContractEntities")
        {
        }
    
        /// <summary>
        /// The model comes from database-first mapping metadata, not from code. Reaching this
        /// method means the context is being built Code First, so it throws
        /// UnintentionalCodeFirstException instead of inferring a model.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<TMRP> TMRPs { get; set; }
        public virtual DbSet<TMRPItem> TMRPItems { get; set; }
        public virtual DbSet<TMRPVendor> TMRPVendors { get; set; }
        public virtual DbSet<TProcurementItem> TProcurementItems { get; set; }
        public virtual DbSet<TVendor> TVendors { get; set; }
        public virtual DbSet<t000Units> t000Units { get; set; }
        public virtual DbSet<TContractItem> TContractItems { get; set; }
        public virtual DbSet<TContractTermOfPayment> TContractTermOfPayments { get; set; }
        public virtual DbSet<TContractItemGuaranty> TContractItemGuaranties { get; set; }
        public virtual DbSet<TVendorTransmittal> TVendorTransmittals { get; set; }
        public virtual DbSet<TVendorTransmittalDocument> TVendorTransmittalDocuments { get; set; }
        public virtual DbSet<TVPIS> TVPIS { get; set; }
        public virtual DbSet<TContract> TContracts { get; set; }
        public virtual DbSet<TPurposeOfIssue> TPurposeOfIssues { get; set; }
        /// <summary>
        /// This is the table behind the rows that VendorApprovalFlow wraps through its DomainEntity
        /// base.
        /// </summary>
        public virtual DbSet<TApprovalFlow> TApprovalFlows { get; set; }
    }
}
