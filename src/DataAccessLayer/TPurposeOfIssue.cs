/*
 * Lookup row naming a purpose of issue, with a byte Type. The transmittal documents that reference
 * it are listed through TVendorTransmittalDocuments.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class TPurposeOfIssue
    {
        public TPurposeOfIssue()
        {
            this.TVendorTransmittalDocuments = new HashSet<TVendorTransmittalDocument>();
        }
    
        public int ID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
    
        public virtual ICollection<TVendorTransmittalDocument> TVendorTransmittalDocuments { get; set; }
    }
}
