/*
 * Wraps one TContract row from ROSEDBContractEntities as a domain object whose properties read and
 * write the row's columns directly, so a setter changes the entity at once with no copy in
 * between. Read-only properties follow the MRP vendor link to expose vendor, MRP, project and
 * discipline data, and fall back to an empty string, zero or null when the contract has no MRP
 * vendor. ContractManager gets instances only through the two static Make methods. On commit, the
 * base commit runs first, and then the creation and last-modified columns are stamped from the
 * current user and the local clock.
 */
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.User;
using Rose.Common.DataAccessLayer;
using Rose.Contract.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using Rose.Common.BusinessLayer.ValidatorAttributes;
using Rose.Common.BusinessLayer.Exceptions;

namespace Rose.Contract.BusinessLayer
{
    /// <summary>
    /// Entity is the TContract held by DomainEntity. Every property below goes straight to it
    /// without caching, so a read always shows the row as it is at that moment.
    /// </summary>
    public class Contract : DomainEntity<ROSEDBContractEntities, TContract>
    {
        /// <summary>
        /// A null entity is replaced with a new TContract, so this constructor never wraps nothing.
        /// entityPropName is passed to the base unchanged.
        /// </summary>
        public Contract(ROSEDBContractEntities context, IEntity entity, string entityPropName = null) : base(context, entity ?? new TContract(), entityPropName)
        {
        }

        /// <summary>
        /// Passing null makes the constructor create a new TContract, so this is the path for a
        /// contract that does not exist yet.
        /// </summary>
        internal static Contract Make(ROSEDBContractEntities context)
        {
            return new Contract(context, null);
        }

        /// <summary>
        /// Unlike the constructor, this overload does not create a blank row for a null entity. It
        /// returns null instead, and it also returns null when Entity ends up unset, so callers
        /// must check the result.
        /// </summary>
        internal static Contract Make(ROSEDBContractEntities context, IEntity entity, string entityProp = null)
        {
            if (entity == null)
                return null;
            Contract result = new Contract(context, entity, entityProp);

            // Checked after construction because the base may leave Entity unset for the given
            // entity. This way a wrapper with no row behind it is never handed out.
            if (result.Entity == null)
                return null;

            return result;
        }

        public string Subject 
        { 
            get
            {
                return Entity.Subject;
            } 
            set
            {
                Entity.Subject = value;
            }
        }


        [RequieredField("")]
        [Description(Name = "PONO")]
        public string PONo
        {
            get
            {
                return Entity.PONO;
            }
            set
            {
                Entity.PONO = value;
            }
        }


        [RequieredField(0)]
        [Description(Name = "MRPVendor")]
        public int MRPVendorID
        {
            get
            {
                return Entity.MRPVendorID;
            }
            set
            {
                Entity.MRPVendorID = value;
            }
        }

        /// <summary>
        /// Reads the vendor's Name through the MRP vendor link. When the contract has no MRP
        /// vendor, it gives an empty string instead of throwing.
        /// </summary>
        public string VendorTitle
        {
            get
            {
                if (Entity.TMRPVendor != null)
                    return Entity.TMRPVendor.TVendor.Name;
                return "";
            }
        }

        public string MRPNo
        {
            get
            {
                if (Entity.TMRPVendor != null)
                    return Entity.TMRPVendor.TMRP.MRPNo;
                return "";
            }
        }

        /// <summary>
        /// Here 0 means there is no MRP vendor. MRPVendorID, by contrast, reads the contract's own
        /// column.
        /// </summary>
        public int MRPID
        {
            get
            {
                if (Entity.TMRPVendor != null)
                    return Entity.TMRPVendor.MRPID;
                return 0;
            }
        }

        /// <summary>
        /// The project comes from the MRP reached through the MRP vendor, or null when there is
        /// none. ContractManager.GetContracts filters on the same navigation path.
        /// </summary>
        public Guid? ProjectID
        {
            get
            {
                if (Entity.TMRPVendor != null)
                    return Entity.TMRPVendor.TMRP.ProjectID;
                return null;
            }
        }

        /// <summary>
        /// Discipline name and id both come from the linked MRP. The name falls back to an empty
        /// string and the id to null.
        /// </summary>
        public string DesciplineName
        {
            get
            {
                if (Entity.TMRPVendor != null)
                    return Entity.TMRPVendor.TMRP.DesciplineName;
                return "";
            }
        }

        public int? DeciplineID
        {
            get
            {
                if (Entity.TMRPVendor != null)
                    return Entity.TMRPVendor.TMRP.DeciplineID;
                return null;
            }
        }

        [Description(Name = "PODate")]
        public DateTime PODate
        {
            get
            {
                return Entity.PODate;
            }
            set
            {
                Entity.PODate = value;
            }
        }

        [Description(Name = "EffectivenessDate")]
        public DateTime? EffectivenessDate
        {
            get
            {
                return Entity.EffectivenessDate;
            }
            set
            {
                Entity.EffectivenessDate = value;
            }
        }
        public DateTime? CancelationDate
        {
            get
            {
                return Entity.CancelationDate;
            }
            set
            {
                Entity.CancelationDate = value;
            }
        }

        public double? Duration
        {
            get
            {
                return Entity.Duration;
            }
            set
            {
                Entity.Duration = value;
            }
        }

        /// <summary>
        /// A null DurationUnit in the row reads as 0; the enum is byte-based, so the cast keeps only
        /// the low eight bits of the stored int.
        /// </summary>
        public Common.BusinessLayer.Enums.DurationUnit DurationUnit
        {
            get
            {
                return (Common.BusinessLayer.Enums.DurationUnit)Entity.DurationUnit.GetValueOrDefault();
            }
            set
            {
                Entity.DurationUnit = (int)value;
            }
        }

        public decimal? BasePrice
        {
            get
            {
                return Entity.BasePrice;
            }
            set
            {
                Entity.BasePrice = value;
            }
        }


        public decimal? CurrencyPrice
        {
            get
            {
                return Entity.CurrencyPrice;
            }
            set
            {
                Entity.CurrencyPrice = value;
            }
        }

        public int? CurrencyUnitID
        {
            get
            {
                return Entity.CurrencyUnitID;
            }
            set
            {
                Entity.CurrencyUnitID = value;
            }
        }

        /// <summary>
        /// Returns the Unit text of the t000Units row linked to this contract, or an empty string
        /// when that link is null.
        /// </summary>
        public string CurrencyTitle
        {
            get
            {
                if (Entity.t000Units != null)
                {
                    return Entity.t000Units.Unit;
                } return "";
            }
        }

        public decimal? ExchangeRate
        {
            get
            {
                return Entity.ExchangeRate;
            }
            set
            {
                Entity.ExchangeRate = value;
            }
        }

        public decimal? ItemsBasePrice
        {
            get
            {
                return Entity.ItemsBasePrice;
            }
            set
            {
                Entity.ItemsBasePrice = value;
            }
        }

        public decimal? ItemCurrencyPrice
        {
            get
            {
                return Entity.ItemCurrencyPrice;
            }
            set
            {
                Entity.ItemCurrencyPrice = value;
            }
        }

        /// <summary>
        /// Same cast to a byte-based enum as DurationUnit: a null column reads as 0 and only the low
        /// byte of the stored value is used.
        /// </summary>
        public Common.BusinessLayer.Enums.TermsOfEffectivness TermsOfEffectivness
        {
            get
            {
                return (Common.BusinessLayer.Enums.TermsOfEffectivness)Entity.TermsOfEffectivness.GetValueOrDefault();
            }
            set
            {
                Entity.TermsOfEffectivness = (int)value;
            }
        }

        public string TermsOfDelivery
        {
            get
            {
                return Entity.TermsOfDelivery;
            }
            set
            {
                Entity.TermsOfDelivery = value;
            }
        }

        public DateTime? DeliveryDate
        {
            get
            {
                return Entity.DeliveryDate;
            }
            set
            {
                Entity.DeliveryDate = value;
            }
        }

        public DateTime? InstallationDate
        {
            get
            {
                return Entity.InstallationDate;
            }
            set
            {
                Entity.InstallationDate = value;
            }
        }

        public DateTime? KOMDate
        {
            get
            {
                return Entity.KOMDate;
            }
            set
            {
                Entity.KOMDate = value;
            }
        }

        public DateTime? LCDate
        {
            get
            {
                return Entity.LCDate;
            }
            set
            {
                Entity.LCDate = value;
            }
        }

        public string LCNo
        {
            get
            {
                return Entity.LCNo;
            }
            set 
            {
                Entity.LCNo = value;
            }
        }
        /// <summary>
        /// Commit overwrites both last-modified values with the current user and time, so a value
        /// set here lasts only until the next commit.
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get
            {
                return Entity.LastModifiedDate;
            }
            set
            {
                Entity.LastModifiedDate = value;
            }
        }

        public int? LastModifiedUserID
        {
            get
            {
                return Entity.LastModifiedUserID;
            }
            set
            {
                Entity.LastModifiedUserID = value;
            }
        }


        /// <summary>
        /// The base commit runs first. The audit stamps below are then applied whatever base.Commit
        /// put into errors.
        /// </summary>
        protected override void Commit(ref List<ServerError> errors)
        {
            base.Commit(ref errors);
            // The current user is read once, so the same ID goes into both the creation and the
            // last-modified user fields.
            var userID = UserManager.GetCurrentUser().ID;
            // DateTime.MinValue is the default of a DateTime, so only a row that has no creation
            // date yet gets one. A row that already has one keeps it.
            if (Entity.CreationDate == DateTime.MinValue)
                Entity.CreationDate = DateTime.Now;

            // In the same way, 0 marks a missing creator. The first committing user becomes the
            // creator, and later commits leave that value alone.
            if (Entity.CreationUserID == 0)
                Entity.CreationUserID = userID;
            // These are replaced on every commit, and DateTime.Now is local time. For example, a
            // contract created by user 4 and then committed by user 7 keeps CreationUserID 4 but
            // shows LastModifiedUserID 7.
            Entity.LastModifiedUserID = userID;
            Entity.LastModifiedDate = DateTime.Now;
        
        }
    }
}
