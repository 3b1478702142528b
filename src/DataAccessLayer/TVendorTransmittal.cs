/*
 * Transmittal header for one contract and project, with its number, date and a byte
 * TransmittalType. It groups the transmittal documents sent with it and implements IEntity.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using Rose.Common.DataAccessLayer;
    
    public partial class TVendorTransmittal : IEntity
    {
        public TVendorTransmittal()
        {
            // Documents start as an empty set, so they can be added to a new transmittal before it
            // is saved.
            this.TVendorTransmittalDocuments = new HashSet<TVendorTransmittalDocument>();
        }
    
        public int ID { get; set; }
        public string TransmittalNo { get; set; }
        public System.DateTime TransmittalDate { get; set; }
        public int ContractID { get; set; }
        public System.Guid ProjectID { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// TransmittalType is stored as a raw byte, and this class gives it no meaning.
        /// </summary>
        public byte TransmittalType { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual ICollection<TVendorTransmittalDocument> TVendorTransmittalDocuments { get; set; }
        public virtual TContract TContract { get; set; }
    }
}
