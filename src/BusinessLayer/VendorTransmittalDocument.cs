/*
 * Represents one document listed on a vendor transmittal, linked both to that transmittal and to a
 * VPIS entry. Each link pairs an int key property with a lazily built RelationHandler. The handler
 * reads and writes the key through a Ref and holds the related wrapper made by that type's Make
 * from the loaded navigation row. PurposeOfIssue turns the loaded purpose row into its title text,
 * and Commit stamps creation and modification audit fields after the base commit.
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
    [Description(Name = "Vendor Document")]
    public class VendorTransmittalDocument : DomainEntity<ROSEDBContractEntities, TVendorTransmittalDocument>
    {        
            

        /// <summary>
        /// A null entity is swapped for a new TVendorTransmittalDocument before the base
        /// constructor runs.
        /// </summary>
        public VendorTransmittalDocument(ROSEDBContractEntities context, IEntity entity, string entityPropName = null)
            : base(context, entity ?? new TVendorTransmittalDocument(), entityPropName)
        {
            
        }

        

        internal static VendorTransmittalDocument Make(ROSEDBContractEntities context)
        {
            return new VendorTransmittalDocument(context, null);
        }

        /// <summary>
        /// A null row gives null, and so does a wrapper whose Entity the base left unset.
        /// </summary>
        internal static VendorTransmittalDocument Make(ROSEDBContractEntities context, IEntity entity, string entityProp = null)
        {
            if (entity == null) return null;
            VendorTransmittalDocument result = new VendorTransmittalDocument(context, entity, entityProp);
            if (result.Entity == null) return null;
            return result;
         
         
        }

        

           
		public int VendorTransmittalID
		{
			get { return this.Entity.VendorTransmittalID; }
			set { this.Entity.VendorTransmittalID = value; }
		}
        /// <summary>
        /// Stays null until VendorTransmittalInfo is first read; from then on the same handler is
        /// returned.
        /// </summary>
        private RelationHandler<VendorTransmittal> vendorTransmittal;
        public RelationHandler<VendorTransmittal> VendorTransmittalInfo
        {
            get
            {
                if (vendorTransmittal == null)
                {
                    // The setter fails on a null value.
                    Ref<int?> entityProp = new Ref<int?>(() => this.Entity.VendorTransmittalID, a => this.Entity.VendorTransmittalID = a.Value);
                    // VendorTransmittal.Make is evaluated only on this first read, with
                    // TVendorTransmittal as it is then. A navigation row that was not loaded gives
                    // a null wrapper.
                    vendorTransmittal = new RelationHandler<VendorTransmittal>(entityProp, Rose.Contract.BusinessLayer.VendorTransmittal.Make(this.Context, this.Entity.TVendorTransmittal, null));
                }
                return vendorTransmittal;
            }
        }
      
		public int VPISID
		{
			get { return this.Entity.VPISID; }
			set { this.Entity.VPISID = value; }
		}
        private RelationHandler<VPIS> vpis;
        public RelationHandler<VPIS> VPISInfo
        {
            get
            {
                // Same caching as the transmittal relation.
                if (vpis == null)
                {
                    // Binds the relation to the VPISID column, widening the key to int? on read
                    // and unwrapping it with a.Value on write.
                    Ref<int?> entityProp = new Ref<int?>(() => this.Entity.VPISID, a => this.Entity.VPISID = a.Value);
                    // VPIS.Make returns null when TVPIS is not loaded, so the handler can start
                    // with no related VPIS.
                    vpis = new RelationHandler<VPIS>(entityProp, Rose.Contract.BusinessLayer.VPIS.Make(this.Context, this.Entity.TVPIS, null));
                }
                return vpis;
            }
        }

		public string Description
		{
			get { return this.Entity.Description; }
			set { this.Entity.Description = value; }

		}    
      
		public int? SheetNo
		{
			get { return this.Entity.SheetNo; }
			set { this.Entity.SheetNo = value; }

		}    
      
		public string Revision
		{
			get { return this.Entity.Revision; }
			set { this.Entity.Revision = value; }

		}    
      
		public string FileDirection
		{
			get { return this.Entity.FileDirection; }
			set { this.Entity.FileDirection = value; }

		}    
      
		public int? CurrentState
		{
			get { return this.Entity.CurrentState; }
			set { this.Entity.CurrentState = value; }

		}    
      
		public DateTime? Deadline
		{
			get { return this.Entity.Deadline; }
			set { this.Entity.Deadline = value; }

		}    
      
		/// <summary>
		/// A plain int key; the readable title comes from the loaded TPurposeOfIssue row through
		/// PurposeOfIssue.
		/// </summary>
		public int PurposeOfIssueID
		{
			get { return this.Entity.PurposeOfIssueID; }
			set { this.Entity.PurposeOfIssueID = value; }

		}  

        /// <summary>
        /// Empty string when TPurposeOfIssue is null, otherwise its Title.
        /// </summary>
        public string PurposeOfIssue
        {
            get {
                if (this.Entity.TPurposeOfIssue != null)
                    return this.Entity.TPurposeOfIssue.Title;
                else
                    return "";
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
        /// Example: a first commit by user 4 sets both CreationUserID and LastModifiedUserID to 4.
        /// A later commit by user 5 leaves the creator at 4 and sets the last-modified user to 5.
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
