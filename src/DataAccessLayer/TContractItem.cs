/*
 * Line item of a contract. It links a TContract to a TMRPItem, carries tag, quantity, prices,
 * terms of delivery and installation date, and owns a set of guaranty rows. It implements IEntity
 * like the other contract classes.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using Rose.Common.DataAccessLayer;
    
    public partial class TContractItem : IEntity
    {
        public TContractItem()
        {
            // Guaranties start as an empty set, so a new item can be given guaranty rows before it
            // is saved.
            this.TContractItemGuaranties = new HashSet<TContractItemGuaranty>();
        }
    
        public int ID { get; set; }
        public int ContractID { get; set; }
        public int MRPItemID { get; set; }
        public string TagNo { get; set; }
        /// <summary>
        /// Quantity is non-nullable here but nullable on TMRPItem.
        /// </summary>
        public decimal Quantity { get; set; }
        public Nullable<decimal> CurrencyPrice { get; set; }
        public Nullable<int> CurrencyUnitID { get; set; }
        public Nullable<decimal> BasePrice { get; set; }
        public Nullable<decimal> ExchangeRate { get; set; }
        public string Description { get; set; }
        public string TermOfDelivery { get; set; }
        public Nullable<System.DateTime> InstallationDate { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual t000Units t000Units { get; set; }
        public virtual TMRPItem TMRPItem { get; set; }
        /// <summary>
        /// This collection is the reverse side of TContractItemGuaranty.TContractItem.
        /// </summary>
        public virtual ICollection<TContractItemGuaranty> TContractItemGuaranties { get; set; }
        public virtual TContract TContract { get; set; }
    }
}
