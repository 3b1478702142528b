using System.Collections.Generic;
using System.Data.Entity;
using System.Reflection;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.BusinessLayer.ValidatorAttributes;
using Rose.Common.DataAccessLayer;

namespace Rose.Common.BusinessLayer
{
    /// <summary>
    /// Base of the business wrappers: holds one entity and the context it is saved through.
    /// </summary>
    public abstract class DomainEntity<TContext, TEntity>
        where TContext : DbContext
        where TEntity : class, IEntity
    {
        /// <summary>
        /// With an entityPropName the wrapped entity is that property of the given entity, which
        /// may be null.
        /// </summary>
        protected DomainEntity(TContext context, IEntity entity, string entityPropName)
        {
            this.Context = context;
            if (entityPropName == null)
                this.Entity = (TEntity)entity;
            else
                this.Entity = (TEntity)entity.GetType().GetProperty(entityPropName).GetValue(entity);
        }

        public TContext Context { get; private set; }

        public TEntity Entity { get; private set; }

        public int ID
        {
            get { return this.Entity.ID; }
            set { this.Entity.ID = value; }
        }

        /// <summary>
        /// Loads the row whose key is ID; false when there is none.
        /// </summary>
        public bool FillFromContext()
        {
            TEntity entity = this.Context.Set<TEntity>().Find(this.ID);
            if (entity == null)
                return false;
            this.Entity = entity;
            return true;
        }

        /// <summary>
        /// Adds a new entity to its set; wrappers extend it with their own stamps.
        /// </summary>
        protected virtual void Commit(ref List<ServerError> errors)
        {
            if (this.Context.Entry(this.Entity).State == EntityState.Detached)
                this.Context.Set<TEntity>().Add(this.Entity);
        }

        /// <summary>
        /// Checks every required property, naming each missing one by its description; only when
        /// none is missing it commits, and it saves only when the commit found no error.
        /// </summary>
        public List<ServerError> Save()
        {
            var errors = new List<ServerError>();
            foreach (PropertyInfo property in this.GetType().GetProperties())
            {
                var required = property.GetCustomAttribute<RequieredFieldAttribute>();
                if (required == null || !required.IsMissing(property.GetValue(this)))
                    continue;
                var description = property.GetCustomAttribute<DescriptionAttribute>();
                errors.Add(new ServerError((description != null ? description.Name : property.Name) + " is required."));
            }
            if (errors.Count > 0)
                return errors;
            this.Commit(ref errors);
            if (errors.Count == 0)
                this.Context.SaveChanges();
            return errors;
        }
    }
}
