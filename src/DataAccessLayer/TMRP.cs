/*
 * Top-level MRP record for a project and discipline. It holds the inquiry plan window, the
 * PlanTBEDate and PlanCBEDate milestones, an int StatusType, and the items and vendors listed
 * under it. Unlike the contract classes, it does not implement IEntity.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class TMRP
    {
        public TMRP()
        {
            // Items and vendors start as empty sets, so a new MRP can be filled before it is
            // saved.
            this.TMRPItems = new HashSet<TMRPItem>();
            this.TMRPVendors = new HashSet<TMRPVendor>();
        }
    
        public int ID { get; set; }
        /// <summary>
        /// ProjectID is a Guid while the other ids here are ints. TVendorTransmittal carries a
        /// ProjectID of the same type.
        /// </summary>
        public System.Guid ProjectID { get; set; }
        public int DeciplineID { get; set; }
        public string DesciplineName { get; set; }
        public int MRDocumentID { get; set; }
        public string MRPNo { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string WBSMRNo { get; set; }
        public Nullable<System.DateTime> PlanInquiryStart { get; set; }
        public Nullable<System.DateTime> PlanInquiryEnd { get; set; }
        public Nullable<System.DateTime> PlanTBEDate { get; set; }
        public Nullable<System.DateTime> PlanCBEDate { get; set; }
        public int StatusType { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual ICollection<TMRPItem> TMRPItems { get; set; }
        public virtual ICollection<TMRPVendor> TMRPVendors { get; set; }
    }
}
