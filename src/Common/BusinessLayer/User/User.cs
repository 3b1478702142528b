/*
 * Wraps a TUser row of the common context and exposes its full name read-only. UserManager builds
 * it either empty, to be loaded later by ID, or around a row it has found.
 */
using Rose.Common.DataAccessLayer;

namespace Rose.Common.BusinessLayer.User
{
    /// <summary>
    /// Business wrapper over a TUser row.
    /// </summary>
    public class User : DomainEntity<ROSEDBCommonEntities, TUser>
    {
        public User(ROSEDBCommonEntities context, IEntity entity, string entityPropName = null) : base(context, entity ?? new TUser(), entityPropName)
        {
        }

        internal static User Make(ROSEDBCommonEntities context, IEntity entity)
        {
            return entity == null ? null : new User(context, entity);
        }

        public string FullName
        {
            get { return this.Entity.FullName; }
        }
    }
}
