using System;

namespace Rose.Common.BusinessLayer.ValidatorAttributes
{
    /// <summary>
    /// Marks a property that must have a value when saved: it is missing when null, or when it
    /// equals the empty value given to the attribute.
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
            return value == null || (this.hasEmptyValue && value.Equals(this.emptyValue));
        }
    }
}
