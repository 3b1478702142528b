/*
 * Planned vendor document entry under a contract, with document number, discipline, plan date and
 * classification. Every transmittal document that sends it points back here through
 * TVendorTransmittalDocument.TVPIS.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using Rose.Common.DataAccessLayer;
    
    public partial class TVPIS : IEntity
    {
        public TVPIS()
        {
            // Starts with an empty document set, so a new entry needs no null check before
            // transmittal documents are linked to it.
            this.TVendorTransmittalDocuments = new HashSet<TVendorTransmittalDocument>();
        }
    
        public int ID { get; set; }
        public int ContractID { get; set; }
        public string DocumentNo { get; set; }
        public int DesciplineID { get; set; }
        public string DesciplineName { get; set; }
        /// <summary>
        /// PlanDate is nullable, so an entry can be listed before it has a date.
        /// </summary>
        public Nullable<System.DateTime> PlanDate { get; set; }
        public string Classification { get; set; }
        public string Description { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual ICollection<TVendorTransmittalDocument> TVendorTransmittalDocuments { get; set; }
        public virtual TContract TContract { get; set; }
    }
}
