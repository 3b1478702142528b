using System;

namespace Rose.Common.BusinessLayer.ValidatorAttributes
{
    /// <summary>
    /// Marks a property that must have a value when saved: it is missing when null, or when it
    /// equals the empty value given to the attribute; with none given, a value type is missing at
    /// its default (0).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RequieredFieldAttribute : Attribute
    {
        private readonly bool hasEmptyValue;
        private readonly object emptyValue;

        public RequieredFieldAttribute()
        {
        }

        public RequieredFieldAttribute(object emptyValue)
        {
            this.hasEmptyValue = true;
            this.emptyValue = emptyValue;
        }

        public bool IsMissing(object value)
        {
            if (value == null)
                return true;
            if (this.hasEmptyValue)
                return value.Equals(this.emptyValue);
            return value.GetType().IsValueType && value.Equals(Activator.CreateInstance(value.GetType()));
        }
    }
}
