/*
 * Maps a contract's term-of-payment row to typed properties, including a PaymentType enum that the
 * row stores as an integer. Make wraps a new or an existing row, and Commit writes creation and
 * modification audit stamps once the base commit completes.
 */
using System;
using System.Collections.Generic;
using Rose.Common.DataAccessLayer;
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.User;
using Rose.Contract.DataAccessLayer;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.BusinessLayer.ValidatorAttributes;
using Rose.Common.BusinessLayer.Enums;

namespace Rose.Contract.BusinessLayer
{
    public class ContractTermOfPayment : DomainEntity<ROSEDBContractEntities, TContractTermOfPayment>
    {        
            

        /// <summary>
        /// Passing null makes the wrapper own a newly created TContractTermOfPayment.
        /// </summary>
        public ContractTermOfPayment(ROSEDBContractEntities context, IEntity entity, string entityPropName = null)
            : base(context, entity ?? new TContractTermOfPayment(), entityPropName)
        {
            
        }

        

        internal static ContractTermOfPayment Make(ROSEDBContractEntities context)
        {
            return new ContractTermOfPayment(context, null);
        }

        /// <summary>
        /// Gives null for a null row, or when the base leaves Entity unset, so a missing link is
        /// not mistaken for a new record.
        /// </summary>
        internal static ContractTermOfPayment Make(ROSEDBContractEntities context, IEntity entity, string entityProp = null)
        {
            if (entity == null) return null;
            ContractTermOfPayment result = new ContractTermOfPayment(context, entity, entityProp);
            if (result.Entity == null) return null;
            return result;
         
         
        }

        

           
        [RequieredField]
        [Description(Name = "Contract")]
		public int ContractID
		{
			get { return this.Entity.ContractID; }
			set { this.Entity.ContractID = value; }

		}    
      
		public string Description
		{
			get { return this.Entity.Description; }
			set { this.Entity.Description = value; }

		}    
      
		public PaymentType PaymentType
		{
			// The enum is byte-based, so the cast narrows the stored int: a stored value such as
			// 300 reads as 44.
			get { return (PaymentType)this.Entity.PaymentType; }
			// The setter stores the enum's numeric value as an int. The cast back in the getter
			// does not check that the stored number names a defined member.
			set { this.Entity.PaymentType = (int)value; }

		}    
      
		/// <summary>
		/// Nullable, so an unset percentage stays distinct from 0.
		/// </summary>
		public Decimal? Percent
		{
			get { return this.Entity.Percent; }
			set { this.Entity.Percent = value; }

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
        /// Example: a new row with CreationUserID 0, committed by user 7, gets CreationUserID 7. A
        /// later commit by user 9 changes only LastModifiedUserID, to 9, and refreshes
        /// LastModifiedDate.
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
