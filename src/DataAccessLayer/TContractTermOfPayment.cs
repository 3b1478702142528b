/*
 * Payment term of a contract: an int PaymentType code, an optional Percent and a description, with
 * creation and modification audit fields.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using Rose.Common.DataAccessLayer;
    
    public partial class TContractTermOfPayment : IEntity
    {
        public int ID { get; set; }
        public int ContractID { get; set; }
        public int PaymentType { get; set; }
        /// <summary>
        /// Percent is nullable, and nothing here checks that a contract's terms add up to any
        /// total.
        /// </summary>
        public Nullable<decimal> Percent { get; set; }
        public string Description { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual TContract TContract { get; set; }
    }
}
