/*
 * Acts as the entry point for contract data. The Make*Instance methods create new wrapper objects
 * bound to the manager's Context, and the Get methods query that Context and wrap each row they
 * find. Each query is filtered by contract, transmittal, project, entity or type and materialized
 * with ToList before wrapping, so the wrapper factories run in memory rather than being translated
 * into the database query. Every wrapper and row handed out belongs to the same Context.
 */
using Rose.Common.BusinessLayer;
using Rose.Common.DataAccessLayer;
using Rose.Contract.DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using Rose.Common.BusinessLayer.Enums;

namespace Rose.Contract.BusinessLayer
{
    public class ContractManager : BaseManager<ROSEDBContractEntities>
    {
        ROSEDBContractEntities ctx = new ROSEDBContractEntities();

        /// <summary>
        /// The base receives a new context of its own, which it exposes as Context; every method
        /// below uses that Context.
        /// </summary>
        public ContractManager()
            : base(new ROSEDBContractEntities())
        {
        }

        /// <summary>
        /// Each Make*Instance method returns a wrapper around a new row for a record that is not
        /// stored yet, never a wrapper around an existing row.
        /// </summary>
        public Contract MakeContractInstance()
        {
            return Contract.Make(Context);
        }

        public ContractItem MakeContractItemInstance()
        {
            return ContractItem.Make(Context);
        }

        public ContractItemGuaranty MakeContractGuarantyInstance()
        {
            return ContractItemGuaranty.Make(Context);
        }

        public ContractTermOfPayment MakeTermOfPaymentInstance()
        {
            return ContractTermOfPayment.Make(Context);
        }

        public VPIS MakeVPISInstance()
        {
            return VPIS.Make(Context);
        }

        public VendorTransmittal MakeTransmittalInstance()
        {
            return VendorTransmittal.Make(Context);
        }

        public VendorTransmittalDocument MakeTransmittalDocumentInstance()
        {
            return VendorTransmittalDocument.Make(Context);
        }


        public VendorApprovalFlow MakeApprovalInstance()
        {
            return VendorApprovalFlow.Make(Context);
        }

        /// <summary>
        /// EntityType is cast to byte so it can be compared with the column. Rows come back newest
        /// first by ID, so IDs 3, 9 and 7 are returned as 9, 7, 3, and ToList ends the query before
        /// VendorApprovalFlow.Make wraps each row.
        /// </summary>
        public List<VendorApprovalFlow> GetApprovalFlows(int entityId, EntityType type)
        {
            return Context.TApprovalFlows.Where(m => (m.EntityID == entityId && m.EntityType == (byte)type)).OrderByDescending(p => p.ID).ToList().Select(a =>
                   VendorApprovalFlow.Make(Context, a)).ToList();
        }


        /// <summary>
        /// Unlike the overload above, this returns raw TApprovalFlow rows for every entity of the
        /// given type, unwrapped and in no defined order.
        /// </summary>
        public List<TApprovalFlow> GetApprovalFlows(EntityType type)
        {
            return Context.TApprovalFlows.Where(m=> (m.EntityType == (byte)type)).ToList();             
        }

        /// <summary>
        /// Contracts are matched through TMRPVendor.TMRP.ProjectID, so a contract with no MRP
        /// vendor never appears for any project.
        /// </summary>
        public List<Contract> GetContracts(Guid projId)
        {
            return Context.TContracts.Where(x => x.TMRPVendor.TMRP.ProjectID == projId).ToList().Select(a =>
                   Contract.Make(Context, a)).ToList();
        }

        public List<ContractItem> GetContractItems(int contractId)
        {
            return Context.TContractItems.Where(x => x.ContractID == contractId).ToList().Select(a =>
                   ContractItem.Make(Context, a)).ToList();
        }

        /// <summary>
        /// Guaranties are found through the contract of their parent item,
        /// TContractItem.ContractID, and not through a contract column of their own.
        /// </summary>
        public List<ContractItemGuaranty> GetContractGuaranties(int contractId)
        {
            return Context.TContractItemGuaranties.Where(x => x.TContractItem.ContractID == contractId).ToList().Select(a =>
                   ContractItemGuaranty.Make(Context, a)).ToList();
        }

        public List<ContractTermOfPayment> GetTermOfPayments(int contractId)
        {
            return Context.TContractTermOfPayments.Where(x => x.ContractID == contractId).ToList().Select(a =>
                   ContractTermOfPayment.Make(Context, a)).ToList();
        }

        public List<VPIS> GetVPISs(int contractId)
        {
            return Context.TVPIS.Where(x => x.ContractID == contractId).ToList().Select(a =>
                   VPIS.Make(Context, a)).ToList();
        }

        public List<VendorTransmittal> GetContractTransmittals(int contractId)
        {
            return Context.TVendorTransmittals.Where(x => x.ContractID == contractId).ToList().Select(a =>
                   VendorTransmittal.Make(Context, a)).ToList();
        }

        public List<VendorTransmittalDocument> GetTransmittalDocuments(int transmittalId)
        {
            return Context.TVendorTransmittalDocuments.Where(x => x.VendorTransmittalID == transmittalId).ToList().Select(a =>
                   VendorTransmittalDocument.Make(Context, a)).ToList();
        }


        /// <summary>
        /// Turns each purpose of issue of the given type into an ID and Title pair for lookups. A
        /// type with no rows gives an empty list.
        /// </summary>
        public List<LookupEntity> GetPurposeOfIssues(int type) 
        {
            return Context.TPurposeOfIssues.Where(x => x.Type == type).ToList().Select(a => new LookupEntity{ID = a.ID, Title = a.Title}).ToList();  
        }
    }
}
