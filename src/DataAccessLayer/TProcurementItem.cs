/*
 * Catalog entry for a procurable item, with a code, a discipline and an optional unit-of-measure
 * id. The MRP items that reference it are listed through TMRPItems.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class TProcurementItem
    {
        public TProcurementItem()
        {
            this.TMRPItems = new HashSet<TMRPItem>();
        }
    
        public int ID { get; set; }
        public string Title { get; set; }
        public int DeciplineID { get; set; }
        public string Code { get; set; }
        public string DesciplineName { get; set; }
        /// <summary>
        /// UnitOfMeasureID is a bare nullable id with no navigation property here. TMRPItem, by
        /// contrast, navigates to t000Units directly.
        /// </summary>
        public Nullable<int> UnitOfMeasureID { get; set; }
        public string Description { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual ICollection<TMRPItem> TMRPItems { get; set; }
    }
}
