/*
 * Item line of an MRP. It is tied to a TProcurementItem and a unit, and carries estimated price,
 * currency and weight, a certificate flag, attachment references and the contract items that point
 * to it. It does not implement IEntity.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class TMRPItem
    {
        public TMRPItem()
        {
            // TContractItems starts empty. It is the reverse side of TContractItem.TMRPItem, so
            // one MRP item can be referenced by several contract items.
            this.TContractItems = new HashSet<TContractItem>();
        }
    
        public int ID { get; set; }
        public int ItemID { get; set; }
        public int MRPID { get; set; }
        public string TagNo { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<decimal> ESTUnitPrice { get; set; }
        public Nullable<int> ESTCurrencyID { get; set; }
        public Nullable<double> ESTWeight { get; set; }
        public bool NeedCertificate { get; set; }
        public Nullable<decimal> Contigency { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Only a single attachment id and URL are kept per item, and both are optional.
        /// </summary>
        public Nullable<int> LastAttachID { get; set; }
        public string LastAttachedURL { get; set; }
        public string Path { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual TMRP TMRP { get; set; }
        public virtual TProcurementItem TProcurementItem { get; set; }
        public virtual t000Units t000Units { get; set; }
        public virtual ICollection<TContractItem> TContractItems { get; set; }
    }
}
