using System.Data.Entity;

namespace Rose.Common.BusinessLayer
{
    /// <summary>
    /// Base of the managers: holds the one context that the manager's queries and wrappers share.
    /// </summary>
    public abstract class BaseManager<TContext> where TContext : DbContext
    {
        protected BaseManager(TContext context)
        {
            this.Context = context;
        }

        public TContext Context { get; private set; }
    }
}
