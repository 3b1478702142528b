/*
 * Vendor master record with names, contact details, website, scope text and an optional country
 * Guid. The TMRPVendors collection lists the MRPs it is attached to. It does not implement
 * IEntity.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class TVendor
    {
        public TVendor()
        {
            // Begins empty, so a new vendor can be attached to MRPs before it is saved.
            this.TMRPVendors = new HashSet<TMRPVendor>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        public string VendorManager { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string ShortName { get; set; }
        public string ContactName { get; set; }
        public string WebSite { get; set; }
        public string Scopes { get; set; }
        /// <summary>
        /// CountryID is a nullable Guid with no navigation property in this context.
        /// </summary>
        public Nullable<System.Guid> CountryID { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual ICollection<TMRPVendor> TMRPVendors { get; set; }
    }
}
