/*
 * One document line of a transmittal. It joins a TVendorTransmittal, a TVPIS entry and a
 * TPurposeOfIssue, and carries sheet number, revision, current state, deadline and a FileDirection
 * string, plus audit fields.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using Rose.Common.DataAccessLayer;
    
    public partial class TVendorTransmittalDocument : IEntity
    {
        public int ID { get; set; }
        public int VendorTransmittalID { get; set; }
        public int VPISID { get; set; }
        public int PurposeOfIssueID { get; set; }
        /// <summary>
        /// SheetNo, CurrentState and Deadline are nullable, while the three link ids above are
        /// required ints.
        /// </summary>
        public Nullable<int> SheetNo { get; set; }
        public string Revision { get; set; }
        public Nullable<int> CurrentState { get; set; }
        public string Description { get; set; }
        public string FileDirection { get; set; }
        public Nullable<System.DateTime> Deadline { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual TVendorTransmittal TVendorTransmittal { get; set; }
        public virtual TVPIS TVPIS { get; set; }
        public virtual TPurposeOfIssue TPurposeOfIssue { get; set; }
    }
}
