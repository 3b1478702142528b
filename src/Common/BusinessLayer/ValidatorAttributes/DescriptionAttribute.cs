using System;

namespace Rose.Common.BusinessLayer.ValidatorAttributes
{
    /// <summary>
    /// The display name of a wrapper or of one of its properties, used in error messages.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class DescriptionAttribute : Attribute
    {
        public string Name { get; set; }
    }
}
