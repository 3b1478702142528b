/*
 * Exposes a contract-item guaranty row through typed pass-through properties and links it to its
 * parent contract item. The parent link is a lazily built relation handler. It pairs a read/write
 * view of the ContractItemID column with a ContractItem wrapper made from the loaded TContractItem
 * row. Construction follows the same factory pattern as the other entities here, and Commit adds
 * audit stamps after the base commit.
 */
using System;
using System.Collections.Generic;
using Rose.Common.DataAccessLayer;
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.User;
using Rose.Contract.DataAccessLayer;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.BusinessLayer.ValidatorAttributes;

namespace Rose.Contract.BusinessLayer
{
    [Description(Name = "ContractItemGuaranty")]
    public class ContractItemGuaranty : DomainEntity<ROSEDBContractEntities, TContractItemGuaranty>
    {        
            

        public ContractItemGuaranty(ROSEDBContractEntities context, IEntity entity, string entityPropName = null)
            : base(context, entity ?? new TContractItemGuaranty(), entityPropName)
        {
            
        }

        

        internal static ContractItemGuaranty Make(ROSEDBContractEntities context)
        {
            return new ContractItemGuaranty(context, null);
        }

        /// <summary>
        /// Returns null for a null row instead of wrapping a blank guaranty, and also when the base
        /// leaves Entity unset.
        /// </summary>
        internal static ContractItemGuaranty Make(ROSEDBContractEntities context, IEntity entity, string entityProp = null)
        {
            if (entity == null) return null;
            ContractItemGuaranty result = new ContractItemGuaranty(context, entity, entityProp);
            if (result.Entity == null) return null;
            return result;
         
         
        }

        

           
        [RequieredField]
        [Description(Name = "ContractItem")]
		public int ContractItemID
		{
			get { return this.Entity.ContractItemID; }
			set { this.Entity.ContractItemID = value; }
		}
        /// <summary>
        /// Cached relation handler; it stays null until ContractItemInfo is first read.
        /// </summary>
        private RelationHandler<ContractItem> contractItem;
        public RelationHandler<ContractItem> ContractItemInfo
        {
            get
            {
                // The handler is built once. ContractItem.Make runs only on this first read, using
                // TContractItem as it is at that moment, and gives null if that navigation row was
                // not loaded.
                if (contractItem == null)
                {
                    // The setter needs a non-null value.
                    Ref<int?> entityProp = new Ref<int?>(() => this.Entity.ContractItemID, a => this.Entity.ContractItemID = a.Value);
                    // The Ref reads the key as int? through an implicit conversion and writes it
                    // back with a.Value.
                    contractItem = new RelationHandler<ContractItem>(entityProp, Rose.Contract.BusinessLayer.ContractItem.Make(this.Context, this.Entity.TContractItem, null));
                }
                return contractItem;
            }
        }

		public string Description
		{
			get { return this.Entity.Description; }
			set { this.Entity.Description = value; }
		}    
      
		public DateTime? StartDate
		{
			get { return this.Entity.StartDate; }
			set { this.Entity.StartDate = value; }

		}    
      
		public DateTime? EndDate
		{
			get { return this.Entity.EndDate; }
			set { this.Entity.EndDate = value; }

		}    
      
		public Boolean IsAPG
		{
			get { return this.Entity.IsAPG; }
			set { this.Entity.IsAPG = value; }

		}    
      
		public Boolean IsPG
		{
			get { return this.Entity.IsPG; }
			set { this.Entity.IsPG = value; }

		}    
      
		public string GuarantyType
		{
			get { return this.Entity.GuarantyType; }
			set { this.Entity.GuarantyType = value; }

		}    
      
        
      
		public DateTime? LastModifiedDate
		{
			get { return this.Entity.LastModifiedDate; }
			set { this.Entity.LastModifiedDate = value; }

		}    
      
		public int? LastModifiedUserID
		{
			get { return this.Entity.LastModifiedUserID; }
			set { this.Entity.LastModifiedUserID = value; }

        }

        /// <summary>
        /// Creation date and user are filled only while they hold DateTime.MinValue and 0. The
        /// last-modified user and time are set on every commit, after base.Commit has run.
        /// </summary>
        protected override void Commit(ref List<ServerError> errors)
        {
            base.Commit(ref errors);
            int UserID = UserManager.GetCurrentUser().ID;
            if (this.Entity.CreationDate == DateTime.MinValue)
                this.Entity.CreationDate = DateTime.Now;
            if (this.Entity.CreationUserID == 0)
                this.Entity.CreationUserID = UserID;

            this.Entity.LastModifiedUserID = UserID;
            this.Entity.LastModifiedDate = DateTime.Now;
        }
    }
}
