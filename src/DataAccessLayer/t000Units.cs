/*
 * Unit lookup row keyed by UnitID rather than ID. MRP items, contract items and contracts
 * reference it through three collections, and all three start empty in the constructor so new
 * units need no null checks.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class t000Units
    {
        public t000Units()
        {
            this.TMRPItems = new HashSet<TMRPItem>();
            this.TContractItems = new HashSet<TContractItem>();
            this.TContracts = new HashSet<TContract>();
        }
    
        public int UnitID { get; set; }
        public string Unit { get; set; }
        public string Abriviation { get; set; }
        /// <summary>
        /// The lowercase sort field is a nullable int, and nothing in this class orders by it.
        /// </summary>
        public Nullable<int> sort { get; set; }
    
        public virtual ICollection<TMRPItem> TMRPItems { get; set; }
        public virtual ICollection<TContractItem> TContractItems { get; set; }
        public virtual ICollection<TContract> TContracts { get; set; }
    }
}
