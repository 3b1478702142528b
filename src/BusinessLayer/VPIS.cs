/*
 * Represents a VPIS row tied to a contract and a discipline, exposing its columns as pass-through
 * properties. ContractID and DesciplineID carry the RequieredField and Description attributes.
 * Instances are built through the constructor or Make, and Commit stamps the audit fields after
 * the base commit.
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
    [Description(Name = "Document No")]
    public class VPIS : DomainEntity<ROSEDBContractEntities, TVPIS>
    {        
            

        /// <summary>
        /// With a null entity, a fresh TVPIS is created, so a row exists before the base
        /// constructor sees it.
        /// </summary>
        public VPIS(ROSEDBContractEntities context, IEntity entity, string entityPropName = null)
            : base(context, entity ?? new TVPIS(), entityPropName)
        {
            
        }

        

        internal static VPIS Make(ROSEDBContractEntities context)
        {
            return new VPIS(context, null);
        }

        /// <summary>
        /// Null in, null out: no blank VPIS is made for an absent row, and a wrapper whose Entity
        /// ends up null is dropped.
        /// </summary>
        internal static VPIS Make(ROSEDBContractEntities context, IEntity entity, string entityProp = null)
        {
            if (entity == null) return null;
            VPIS result = new VPIS(context, entity, entityProp);
            if (result.Entity == null) return null;
            return result;
         
         
        }

        

           
		public string Classification
		{
			get { return this.Entity.Classification; }
			set { this.Entity.Classification = value; }

		}    
      
        [RequieredField]
        [Description(Name = "Contract")]
		public int ContractID
		{
			get { return this.Entity.ContractID; }
			set { this.Entity.ContractID = value; }

		}

        [RequieredField]
        [Description(Name = "Descipline")]
		public int DesciplineID
		{
			get { return this.Entity.DesciplineID; }
			set { this.Entity.DesciplineID = value; }

		}    
      
		/// <summary>
		/// DesciplineName is its own stored column, set separately from DesciplineID; nothing here
		/// keeps the two in step.
		/// </summary>
		public string DesciplineName
		{
			get { return this.Entity.DesciplineName; }
			set { this.Entity.DesciplineName = value; }

		}    
      
		public DateTime? PlanDate
		{
			get { return this.Entity.PlanDate; }
			set { this.Entity.PlanDate = value; }

		}    
      
		public string DocumentNo
		{
			get { return this.Entity.DocumentNo; }
			set { this.Entity.DocumentNo = value; }

		}    
      
		public string Description
		{
			get { return this.Entity.Description; }
			set { this.Entity.Description = value; }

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
        /// last-modified pair is refreshed on every commit, after base.Commit.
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
