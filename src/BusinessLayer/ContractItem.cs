/*
 * Wraps a contract-item data row so business code reads and writes its columns through typed
 * properties that pass straight through to the underlying Entity. Instances come from the
 * constructor or the two Make factories: one wraps a fresh row, the other wraps an existing row
 * and yields null rather than an empty wrapper. Two read-only properties turn loaded navigation
 * rows into display text, with an empty string as the fallback. On save, Commit runs the base
 * commit and then stamps the creation and last-modified audit fields with the current user and the
 * local time.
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
    public class ContractItem : DomainEntity<ROSEDBContractEntities, TContractItem>
    {        
            

        /// <summary>
        /// A null entity is replaced by a new, empty TContractItem, so the base constructor always
        /// receives a row.
        /// </summary>
        public ContractItem(ROSEDBContractEntities context, IEntity entity, string entityPropName = null)
            : base(context, entity ?? new TContractItem(), entityPropName)
        {
            
        }

        

        internal static ContractItem Make(ROSEDBContractEntities context)
        {
            return new ContractItem(context, null);
        }

        /// <summary>
        /// Unlike the constructor, a null entity gives null here instead of a blank item, so a
        /// missing related row is not mistaken for a new one. A wrapper whose Entity the base left
        /// null is also discarded.
        /// </summary>
        internal static ContractItem Make(ROSEDBContractEntities context, IEntity entity, string entityProp = null)
        {
            if (entity == null) return null;
            ContractItem result = new ContractItem(context, entity, entityProp);
            if (result.Entity == null) return null;
            return result;
         
         
        }

        

           
        [Description(Name = "Quantity")]
        [RequieredField]
        public decimal Quantity
		{
			get { return this.Entity.Quantity; }
			set { this.Entity.Quantity = value; }
		}

        [RequieredField]
        [Description(Name = "Contract")]
		public int ContractID
		{
			get { return this.Entity.ContractID; }
			set { this.Entity.ContractID = value; }

		}    
      
		public int MRPItemID
		{
			get { return this.Entity.MRPItemID; }
			set { this.Entity.MRPItemID = value; }

        }

        /// <summary>
        /// Only TMRPItem is null-checked; when it is not loaded, the title reads as an empty
        /// string.
        /// </summary>
        public string ItemTitle
        {
            get
            {
                if (this.Entity.TMRPItem != null)
                    return this.Entity.TMRPItem.TProcurementItem.Title;
                else
                    return "";
            }
        }
      
		public decimal? CurrencyPrice
		{
			get { return this.Entity.CurrencyPrice; }
			set { this.Entity.CurrencyPrice = value; }

		}    
      
		public int? CurrencyUnitID
		{
			get { return this.Entity.CurrencyUnitID; }
			set { this.Entity.CurrencyUnitID = value; }
		}

        /// <summary>
        /// Gives the Unit text of the linked t000Units row, or an empty string when that row is
        /// absent.
        /// </summary>
        public string CurrencyTitle
        {
            get
            {
                if (this.Entity.t000Units != null)
                { 
                    return this.Entity.t000Units.Unit;
                }
                else
	                return "";
            }
        }
      
		public decimal? ExchangeRate
		{
			get { return this.Entity.ExchangeRate; }
			set { this.Entity.ExchangeRate = value; }

		}    
      
		public decimal? BasePrice
		{
			get { return this.Entity.BasePrice; }
			set { this.Entity.BasePrice = value; }

		}    
      
		public DateTime? InstallationDate
		{
			get { return this.Entity.InstallationDate; }
			set { this.Entity.InstallationDate = value; }

		}    
      
		public string Description
		{
			get { return this.Entity.Description; }
			set { this.Entity.Description = value; }

		}    
      
		public string TermOfDelivery
		{
			get { return this.Entity.TermOfDelivery; }
			set { this.Entity.TermOfDelivery = value; }

		}    
      
		public string TagNo
		{
			get { return this.Entity.TagNo; }
			set { this.Entity.TagNo = value; }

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
        /// Audit stamps are written after base.Commit returns. Creation values are filled only
        /// while they still hold their defaults (DateTime.MinValue and user 0), so a later commit
        /// keeps the original creator. Last-modified values are overwritten on every commit.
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
            // DateTime.Now is read separately from the creation stamp, so on a first commit the
            // two times can differ by a few ticks.
            this.Entity.LastModifiedDate = DateTime.Now;
        }
    }
}
