/*
 * Row of the approval-flow table, wrapped by VendorApprovalFlow. EntityType is a byte that the
 * wrapper maps to the EntityType enum, and ExpertUserID is nullable so a row can exist without an
 * expert.
 */
namespace Rose.Contract.DataAccessLayer
{
    using System;
    using Rose.Common.DataAccessLayer;
    
    public partial class TApprovalFlow : IEntity
    {
        public int ID { get; set; }
        public int EntityID { get; set; }
        public byte EntityType { get; set; }
        public int FlowState { get; set; }
        public string FileDirection { get; set; }
        public string Comment { get; set; }
        public Nullable<int> ExpertUserID { get; set; }
        public int CreationUserID { get; set; }
        public System.DateTime CreationDate { get; set; }
    }
}
