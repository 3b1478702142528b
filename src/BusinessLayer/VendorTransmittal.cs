/*
 * Wraps a vendor transmittal row with typed properties over its columns and an enum view of the
 * stored transmittal type. It also provides a lazily built relation to the owning Contract and a
 * HasDocument flag computed from the loaded document collection. Construction goes through the
 * constructor or Make, and Commit adds audit stamps after the base commit.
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
    [Description(Name = "Transmittal No.")]
    public class VendorTransmittal : DomainEntity<ROSEDBContractEntities, TVendorTransmittal>
    {        
            

        public VendorTransmittal(ROSEDBContractEntities context, IEntity entity, string entityPropName = null)
            : base(context, entity ?? new TVendorTransmittal(), entityPropName)
        {
            
        }

        

        internal static VendorTransmittal Make(ROSEDBContractEntities context)
        {
            return new VendorTransmittal(context, null);
        }

        /// <summary>
        /// Returns null rather than a blank transmittal when the row is null, and also when the
        /// base constructor leaves Entity null.
        /// </summary>
        internal static VendorTransmittal Make(ROSEDBContractEntities context, IEntity entity, string entityProp = null)
        {
            if (entity == null) return null;
            VendorTransmittal result = new VendorTransmittal(context, entity, entityProp);
            if (result.Entity == null) return null;
            return result;
         
         
        }

        

           
		public string TransmittalNo
		{
			get { return this.Entity.TransmittalNo; }
			set { this.Entity.TransmittalNo = value; }

		}    
      
		public DateTime TransmittalDate
		{
			get { return this.Entity.TransmittalDate; }
			set { this.Entity.TransmittalDate = value; }

		}    
      
		/// <summary>
		/// Stored as a byte: the setter narrows the enum to byte, and the getter casts the stored
		/// value back to VendorTransmittalType.
		/// </summary>
		public Common.BusinessLayer.Enums.VendorTransmittalType TransmittalType
		{
			get { return (Common.BusinessLayer.Enums.VendorTransmittalType)this.Entity.TransmittalType; }
			set { this.Entity.TransmittalType = (byte)value; }

		}  

		public Guid ProjectID
		{
			get { return this.Entity.ProjectID; }
			set { this.Entity.ProjectID = value; }

		}    
      
		/// <summary>
		/// This is the same key that ContractInfo reads and writes through its Ref.
		/// </summary>
		public int ContractID
		{
			get { return this.Entity.ContractID; }
			set { this.Entity.ContractID = value; }

		}
        /// <summary>
        /// Cached handler, created on the first read of ContractInfo and reused afterwards.
        /// </summary>
        private RelationHandler<Contract> contract;
        public RelationHandler<Contract> ContractInfo
        {
            get
            {
                if (contract == null)
                {
                    // The setter requires a non-null value.
                    Ref<int?> entityProp = new Ref<int?>(() => this.Entity.ContractID, a => this.Entity.ContractID = a.Value);
                    // Contract.Make is called only at this first read, so the wrapped Contract
                    // comes from TContract as loaded then. It is null when that navigation row is
                    // absent.
                    contract = new RelationHandler<Contract>(entityProp, Rose.Contract.BusinessLayer.Contract.Make(this.Context, this.Entity.TContract, null));
                }
                return contract;
            }
        }

		public string Description
		{
			get { return this.Entity.Description; }
			set { this.Entity.Description = value; }

		}    
      
        /// <summary>
        /// True only when the document collection is loaded and non-empty. For example, 3 documents
        /// give true, while an empty or null collection gives false.
        /// </summary>
        public bool HasDocument
        {
            get {
                if (this.Entity.TVendorTransmittalDocuments != null)
                    return this.Entity.TVendorTransmittalDocuments.Count > 0;
                else
                    return false;
            }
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
        /// Audit stamps are written after base.Commit. Creation fields are set only while they are
        /// still DateTime.MinValue and 0; modification fields are set every time.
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
