/*
 * Links a TVendor to a TMRP under an MRPVersion string. It is the parent that TContract rows point
 * to through TContract.TMRPVendor.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class TMRPVendor
    {
        public TMRPVendor()
        {
            // Contracts start as an empty set, so a new link can take contracts before it is
            // saved.
            this.TContracts = new HashSet<TContract>();
        }
    
        public int ID { get; set; }
        public int VendorID { get; set; }
        public int MRPID { get; set; }
        public string MRPVersion { get; set; }
        public string Description { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual TMRP TMRP { get; set; }
        public virtual TVendor TVendor { get; set; }
        public virtual ICollection<TContract> TContracts { get; set; }
    }
}
