/*
 * Wraps a TApprovalFlow row in the DomainEntity base so approval-flow records can be built, read
 * and committed through the business layer. Most properties pass straight through to the wrapped
 * Entity. EntityType converts between the enum and a stored byte. The two user-name properties
 * look the user up through UserManager on every read. Commit runs the base commit first and then
 * fills the creation date and creation user, but only while they still hold their default values.
 */
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.Enums;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.BusinessLayer.User;
using Rose.Common.DataAccessLayer;
using Rose.Contract.DataAccessLayer;
using System;
using System.Collections.Generic;

namespace Rose.Contract.BusinessLayer
{
    public class VendorApprovalFlow : DomainEntity<ROSEDBContractEntities, TApprovalFlow>
    {
        /// <summary>
        /// A null entity is replaced with a new, empty TApprovalFlow, so a null argument still
        /// gives the base a fresh row object to write to.
        /// </summary>
        public VendorApprovalFlow(ROSEDBContractEntities context, IEntity entity, string entityPropName = null) : base(context, entity ?? new TApprovalFlow(), entityPropName)
        {
        }

        internal static VendorApprovalFlow Make(ROSEDBContractEntities context)
        {
            return new VendorApprovalFlow(context, null);
        }
        /// <summary>
        /// Unlike the one-argument Make, this returns null instead of a new row when entity is
        /// null. It also returns null when Entity is still null after construction with the given
        /// entity and property name.
        /// </summary>
        internal static VendorApprovalFlow Make(ROSEDBContractEntities context, IEntity entity, string entityProp = null)
        {
            if (entity == null)
                return null;

            var newEntity = new VendorApprovalFlow(context, entity, entityProp);

            if (newEntity.Entity == null)
                return null;

            return newEntity;
        }

        public int EntityID
        {
            get
            {
                return Entity.EntityID;
            }
            set
            {
                Entity.EntityID = value;
            }
        }


        public EntityType EntityType
        {
            get
            {
                return (EntityType)Entity.EntityType;
            }
            set
            {
                // The value is stored as a byte, so only enum values 0 to 255 round-trip. The
                // getter casts the byte straight back to the enum without checking that it names a
                // defined member.
                Entity.EntityType = (byte)value;
            }
        }

        public int FlowState
        {
            get
            {
                return Entity.FlowState;
            }
            set
            {
                Entity.FlowState = value;
            }
        }

        public String Comment
        {
            get
            {
                return Entity.Comment;
            }
            set
            {
                Entity.Comment = value;
            }
        }

        public String FileDirection
        {
            get
            {
                return Entity.FileDirection;
            }
            set
            {
                Entity.FileDirection = value;
            }
        }

        public Int32 CreationUserID
        {
            get
            {
                return Entity.CreationUserID;
            }
        }

        public String CreationUser
        {
            get
            {
                // A new user object is built and filled on every read, so each access costs a
                // lookup. Null comes back when FillFromContext reports no match for
                // CreationUserID.
                var userManager = new UserManager();
                var user = userManager.MakeUserInstance();
                user.ID = Entity.CreationUserID;
                if (!user.FillFromContext())
                    return null;
                return user.FullName;
            }
        }
        public Int32? ExpertUserID
        {
            get
            {
                return Entity.ExpertUserID;
            }
            set
            {
                Entity.ExpertUserID = value;
            }
        }

        public String ExpertUser
        {
            get
            {
                // When no expert is assigned, null is returned before any user lookup is
                // attempted.
                if (!Entity.ExpertUserID.HasValue)
                    return null;
                var userManager = new UserManager();
                var user = userManager.MakeUserInstance();
                user.ID = Entity.ExpertUserID.Value;


                if (!user.FillFromContext())
                    return null;
                return user.FullName;

            }
        }
        protected override void Commit(ref List<ServerError> errors)
        {
            base.Commit(ref errors);
            // The current user is fetched on every commit, even when CreationUserID is already
            // set.
            int userID = UserManager.GetCurrentUser().ID;

            // DateTime.MinValue and 0 are the defaults of these non-nullable columns. Checking for
            // them means creation data is filled only once and values kept from an earlier commit
            // are left untouched.
            if (Entity.CreationDate == DateTime.MinValue)
                Entity.CreationDate = DateTime.Now;
            if (Entity.CreationUserID == 0)
                Entity.CreationUserID = userID;

        }

      

    }
}
