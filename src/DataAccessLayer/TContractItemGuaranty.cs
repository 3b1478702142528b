/*
 * Guaranty attached to one contract item. It has an optional validity period, a description and
 * two independent flags, IsAPG and IsPG, beside a free-text GuarantyType.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using Rose.Common.DataAccessLayer;
    
    public partial class TContractItemGuaranty : IEntity
    {
        public int ID { get; set; }
        public int ContractItemID { get; set; }
        /// <summary>
        /// Both ends of the period are nullable, and this class enforces no order between them.
        /// </summary>
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Description { get; set; }
        public bool IsAPG { get; set; }
        public bool IsPG { get; set; }
        public string GuarantyType { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        public virtual TContractItem TContractItem { get; set; }
    }
}
