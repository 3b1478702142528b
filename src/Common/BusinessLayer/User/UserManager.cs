using System.Linq;
using System.Threading;
using Rose.Common.DataAccessLayer;

namespace Rose.Common.BusinessLayer.User
{
    /// <summary>
    /// Finds users in the users table of the same database.
    /// </summary>
    public class UserManager : BaseManager<ROSEDBCommonEntities>
    {
        public UserManager() : base(new ROSEDBCommonEntities())
        {
        }

        /// <summary>
        /// The user whose user name is the identity name of the current principal, which the
        /// calling program sets at sign-in; null when no such user exists.
        /// </summary>
        public static User GetCurrentUser()
        {
            string userName = Thread.CurrentPrincipal?.Identity?.Name;
            var manager = new UserManager();
            return User.Make(manager.Context, manager.Context.TUsers.FirstOrDefault(u => u.UserName == userName));
        }

        /// <summary>
        /// Returns an empty user; set its ID and call FillFromContext to load one.
        /// </summary>
        public User MakeUserInstance()
        {
            return new User(this.Context, null);
        }
    }
}
