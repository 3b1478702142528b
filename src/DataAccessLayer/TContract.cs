/*
 * Contract row holding PONO and PODate, schedule and delivery dates, duration, prices and audit
 * fields. It has navigations to its unit and its TMRPVendor, and four child collections. It
 * implements IEntity, so it can be handed to business-layer code that takes an IEntity.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using Rose.Common.DataAccessLayer;
    
    public partial class TContract : IEntity
    {
        /// <summary>
        /// The child collections start as empty HashSets, so a new contract can take items, payment
        /// terms, transmittals and VPIS rows before it is saved, with no null checks.
        /// </summary>
        public TContract()
        {
            this.TContractItems = new HashSet<TContractItem>();
            this.TContractTermOfPayments = new HashSet<TContractTermOfPayment>();
            this.TVendorTransmittals = new HashSet<TVendorTransmittal>();
            this.TVPIS = new HashSet<TVPIS>();
        }
    
        public int ID { get; set; }
        public int MRPVendorID { get; set; }
        public string PONO { get; set; }
        public System.DateTime PODate { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// These dates and amounts are nullable and may stay empty. Among the date columns, only
        /// PODate and CreationDate must always hold a value.
        /// </summary>
        public Nullable<System.DateTime> EffectivenessDate { get; set; }
        public Nullable<System.DateTime> CancelationDate { get; set; }
        public Nullable<double> Duration { get; set; }
        public Nullable<int> DurationUnit { get; set; }
        /// <summary>
        /// BasePrice and CurrencyPrice sit beside ExchangeRate and CurrencyUnitID, with separate
        /// item totals in ItemsBasePrice and ItemCurrencyPrice. Nothing in this class computes one
        /// of these from another.
        /// </summary>
        public Nullable<decimal> BasePrice { get; set; }
        public Nullable<decimal> CurrencyPrice { get; set; }
        public Nullable<int> CurrencyUnitID { get; set; }
        public Nullable<decimal> ExchangeRate { get; set; }
        public Nullable<decimal> ItemsBasePrice { get; set; }
        public Nullable<decimal> ItemCurrencyPrice { get; set; }
        public Nullable<int> TermsOfEffectivness { get; set; }
        public string TermsOfDelivery { get; set; }
        public Nullable<System.DateTime> DeliveryDate { get; set; }
        public Nullable<System.DateTime> InstallationDate { get; set; }
        public Nullable<System.DateTime> KOMDate { get; set; }
        public string LCNo { get; set; }
        public Nullable<System.DateTime> LCDate { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
        /// <summary>
        /// Both modification fields are nullable, so a row can exist with no modification recorded.
        /// </summary>
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public Nullable<int> LastModifiedUserID { get; set; }
    
        /// <summary>
        /// The navigation properties are virtual so Entity Framework can override them in proxy
        /// types. Each child collection matches a TContract reference on TContractItem,
        /// TContractTermOfPayment, TVendorTransmittal and TVPIS.
        /// </summary>
        public virtual t000Units t000Units { get; set; }
        public virtual ICollection<TContractItem> TContractItems { get; set; }
        public virtual TMRPVendor TMRPVendor { get; set; }
        public virtual ICollection<TContractTermOfPayment> TContractTermOfPayments { get; set; }
        public virtual ICollection<TVendorTransmittal> TVendorTransmittals { get; set; }
        public virtual ICollection<TVPIS> TVPIS { get; set; }
    }
}
