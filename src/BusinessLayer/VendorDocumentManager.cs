/*
 * Builds project-scoped lists of vendor transmittal documents and a per-VPIS status report.
 * GetVDRCartable picks, for each role the caller passes, the documents that role's position should
 * act on, chosen mainly by the document's CurrentState. GetVDRs lists documents filtered by
 * discipline. VPISReport pairs each VPIS record with its latest transmittal and latest comment.
 * Queries run against the base class's Context, and that same context is handed to
 * VendorTransmittalDocument.Make when rows become view objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.Enums;
using Rose.Common.BusinessLayer.User;
using Rose.Common.DataAccessLayer;
using Rose.Contract.DataAccessLayer;

namespace Rose.Contract.BusinessLayer
{
    public class VendorDocumentManager : BaseManager<ROSEDBContractEntities>
    {
        ROSEDBContractEntities ctx = new ROSEDBContractEntities();
        public VendorDocumentManager() : base(new ROSEDBContractEntities()) { }
        /// <summary>
        /// Each role adds its own block, sorted newest CreationDate first within that block only.
        /// Positions other than 7, 8, 20, 18 and 4 add nothing.
        /// </summary>
        public List<VendorTransmittalDocument> GetVDRCartable(Guid projectId, List<Role> roles)
        {
            var docs = Context.TVendorTransmittalDocuments.Where(x => x.TVendorTransmittal.ProjectID == projectId);
            var results = new List<VendorTransmittalDocument>();
            foreach (var role in roles)
            {
                var list = new List<VendorTransmittalDocument>();
                switch (role.PositionID)
                {
                    case 7:
                        // Position 7 filters by the role's discipline in the query, then keeps
                        // states 0, 1, 2, 4 and 6 in memory. For example, a matching-discipline
                        // document in state 3 is left out here but is picked up under position 8.
                        var transmittals7 = docs.Where(x => x.TVPIS.DesciplineID == role.DisciplineID).ToList();
                        list = transmittals7.Where(x => x.CurrentState == 2 || x.CurrentState == 1 || x.CurrentState == 4 || x.CurrentState == 6 || x.CurrentState == 0)
                                            .OrderByDescending(x => x.CreationDate).ToList().Select((TVendorTransmittalDocument a) => VendorTransmittalDocument.Make(Context, a)).ToList();
                        break;
                    case 8:
                        // Positions 8, 20 and 18 ignore discipline, and each takes one state: 3, 5
                        // and 7 respectively.
                        var transmittals8 = docs.Where(x => x.CurrentState == 3).OrderByDescending(x => x.CreationDate).ToList();
                        list = transmittals8.Select((TVendorTransmittalDocument a) => VendorTransmittalDocument.Make(Context, a)).ToList();
                        break;
                    case 20:
                        var transmittals20 = docs.Where(x => x.CurrentState == 5).OrderByDescending(x => x.CreationDate).ToList();
                        list = transmittals20.Select((TVendorTransmittalDocument a) => VendorTransmittalDocument.Make(Context, a)).ToList();
                        break;
                    case 18:
                        var transmittals18 = docs.Where(x => x.CurrentState == 7).OrderByDescending(x => x.CreationDate).ToList();
                        list = transmittals18.Select((TVendorTransmittalDocument a) => VendorTransmittalDocument.Make(Context,a)).ToList();
                        break;
                    case 4:
                        // Approval flows of transmittal documents only; the expert-user match below
                        // compares against these rows.
                        var flowStates = Context.TApprovalFlows.Where(m => m.EntityType == (byte)EntityType.VendorTransmittalDocument);
                        // Read once per position-4 role and compared against the expert user on
                        // the approval flows.
                        var user = UserManager.GetCurrentUser();
                        // Position 4 needs a discipline match and state 1 or 9. Among this
                        // document's flows that have an expert user, the one with the highest ID
                        // must name the current user.
                        var transmittalsPisc = docs.Where(x => x.TVPIS.DesciplineID == role.DisciplineID
                                          && (x.CurrentState == 1 || x.CurrentState == 9)
                                          && flowStates.Where(s => s.EntityID == x.ID && s.ExpertUserID.HasValue).OrderByDescending(s => s.ID)
                                                       .FirstOrDefault().ExpertUserID == user.ID)
                                          .OrderByDescending(x => x.CreationDate).ToList();
                        list = transmittalsPisc.Select((TVendorTransmittalDocument a) => VendorTransmittalDocument.Make(Context, a)).ToList();
                        break;
                    // Positions 5 and 6 leave the list empty, so they contribute no rows.
                    case 5:
                        break;
                    case 6:
                        break;
                }
                // Blocks are appended without removing duplicates. A document matched by two roles
                // appears twice.
                results.AddRange(list);
            }
            return results;
        }
        public List<VendorTransmittalDocument> GetVDRs(Guid projectId, List<int> disciplinIds)
        {
            // An empty disciplinIds list turns the discipline filter off, and documents with a
            // null CurrentState are always excluded. ToList runs before Select, so Make is called
            // in memory for each row.
            var results =
                Context.TVendorTransmittalDocuments.Where(x => x.TVendorTransmittal.ProjectID == projectId
                && x.CurrentState != null && (disciplinIds.Count == 0 || disciplinIds.Contains(x.TVPIS.DesciplineID))).ToList().Select(a => VendorTransmittalDocument.Make(Context, a)).ToList();
            return results;
        }
        public List<VendorDocument> VPISReport(Guid projectId)
        {
            // Both lists below start from this one query and are split by TransmittalType. Each is
            // loaded once, and every per-VPIS lookup then scans these in-memory lists.
            var transmittalQry = Context.TVendorTransmittalDocuments.Where(x => x.TVendorTransmittal.ProjectID == projectId);
            var transmittals = transmittalQry.Where(x => x.TVendorTransmittal.TransmittalType == (byte)VendorTransmittalType.Transmittal).ToList();
            var comments = transmittalQry.Where(x => x.TVendorTransmittal.TransmittalType == (byte)VendorTransmittalType.Comment).ToList();
            // Produces one row per VPIS of the project. "Last" means the entry with the highest
            // document ID, not the latest date; for example, with transmittal documents 10 and 14,
            // all transmittal fields come from 14. A VPIS with no entries of a type gets null in
            // those fields.
            var results = Context.TVPIS.Where(x => x.TContract.TMRPVendor.TMRP.ProjectID == projectId).ToList().Select(x => new VendorDocument()
            {
                id = x.ID,
                documentNo = x.DocumentNo,
                contractNo = x.TContract.PONO,
                vendor = x.TContract.TMRPVendor.TVendor.Name,
                description = x.Description,
                discipline = x.DesciplineName,
                lastTransmittalNo = transmittals.Where(t => t.VPISID == x.ID).Count() > 0 ? transmittals.Where(t => t.VPISID == x.ID).OrderByDescending(t => t.ID).FirstOrDefault().TVendorTransmittal.TransmittalNo : null,
                lastTransmittalDate = transmittals.Where(t => t.VPISID == x.ID).Count()>0 ? transmittals.Where(t => t.VPISID == x.ID).OrderByDescending(t => t.ID).FirstOrDefault().TVendorTransmittal.TransmittalDate.Date : (DateTime?)null,
                lastTransmittalRev = transmittals.Where(t => t.VPISID == x.ID).Count() > 0 ? transmittals.Where(t => t.VPISID == x.ID).OrderByDescending(t => t.ID).FirstOrDefault().Revision : null,
                lastCommentNo = comments.Where(t => t.VPISID == x.ID).Count() > 0 ? comments.Where(t => t.VPISID == x.ID).OrderByDescending(t => t.ID).FirstOrDefault().TVendorTransmittal.TransmittalNo : null,
                lastCommentDate = comments.Where(t => t.VPISID == x.ID).Count() > 0 ? comments.Where(t => t.VPISID == x.ID).OrderByDescending(t => t.ID).FirstOrDefault().TVendorTransmittal.TransmittalDate.Date : (DateTime?)null,
                lastCommentRev = comments.Where(t => t.VPISID == x.ID).Count() > 0 ? comments.Where(t => t.VPISID == x.ID).OrderByDescending(t => t.ID).FirstOrDefault().Revision : null,
            }).ToList();
            // Rows follow the order the VPIS query returned them in, with no explicit sort.
            return results;
        }
    }
}
