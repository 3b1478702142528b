/*
 * Builds an empty SQLite database from the schema script shipped beside the binaries, seeds users
 * and master rows through the two entity contexts, and then saves a chain of records through one
 * ContractManager. Later records reuse keys of earlier ones: the item, vendor document and
 * transmittal take the contract's ID, the transmittal document takes the transmittal's and vendor
 * document's, and the approval step takes the document's. The saves must therefore run in this
 * order. The sign-in comes before the first save, since the saves are stamped with the signed-in
 * user.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Security.Principal;
using System.Threading;
using Rose.Common.BusinessLayer.Enums;
using Rose.Common.DataAccessLayer;
using Rose.Contract.BusinessLayer;
using Rose.Contract.DataAccessLayer;

// Records one contract with its item, vendor document, transmittal and approval step in a fresh
// database file, then prints what the managers read back.
DbProviderFactories.RegisterFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
// Both SQLite provider names are registered before any connection or context below is opened.
DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);

// File.Delete does not throw when the file is absent, so the first run and every later run both
// start from an empty file.
File.Delete("example.db");
using (var connection = new SQLiteConnection("data source=example.db"))
{
    connection.Open();
    // The whole script runs as a single command, and the using block disposes the connection
    // before the contexts open their own.
    new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ROSEDB.Contract.sql")), connection).ExecuteNonQuery();
}

// Master data that other modules own.
var project = Guid.NewGuid();
var now = DateTime.Now;
// The expert is held in a variable because SaveChanges fills in its generated ID, which the
// approval step reads at the end.
var expert = new TUser { UserName = "reza", FullName = "Reza Karimi" };
using (var users = new ROSEDBCommonEntities())
{
    users.TUsers.Add(new TUser { UserName = "sara", FullName = "Sara Ahmadi" });
    users.TUsers.Add(expert);
    users.SaveChanges();
}
int vendorLinkId, mrpItemId, purposeId;
using (var db = new ROSEDBContractEntities())
{
    var unit = new t000Units { Unit = "EUR", Abriviation = "€" };
    var mrp = new TMRP { ProjectID = project, DeciplineID = 3, DesciplineName = "Piping", MRPNo = "MR-100", Title = "Valves", CreationDate = now };
    // The item and the vendor link share one requisition object, so both rows refer to the same
    // TMRP row. The requisition, procurement item and vendor are added through these navigations,
    // not through their own sets.
    var item = new TMRPItem { TMRP = mrp, TProcurementItem = new TProcurementItem { Title = "Gate valve 6in", DeciplineID = 3, CreationDate = now }, CreationDate = now };
    var link = new TMRPVendor { TMRP = mrp, TVendor = new TVendor { Name = "Acme Valves", CreationDate = now }, CreationDate = now };
    var purpose = new TPurposeOfIssue { Title = "For approval", Type = 1 };
    db.t000Units.Add(unit);
    db.TMRPItems.Add(item);
    db.TMRPVendors.Add(link);
    db.TPurposeOfIssues.Add(purpose);
    db.TPurposeOfIssues.Add(new TPurposeOfIssue { Title = "For information", Type = 1 });
    db.SaveChanges();
    vendorLinkId = link.ID;
    mrpItemId = item.ID;
    purposeId = purpose.ID;
}

// The calling program signs its user in.
Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("sara"), new string[0]);

var manager = new ContractManager();
var contract = manager.MakeContractInstance();
contract.PONo = "PO-2026-001";
contract.MRPVendorID = vendorLinkId;
contract.Subject = "Gate valves";
contract.PODate = now;
contract.Save();

var contractItem = manager.MakeContractItemInstance();
contractItem.ContractID = contract.ID;
contractItem.MRPItemID = mrpItemId;
contractItem.Quantity = 12;
contractItem.Save();

var vpis = manager.MakeVPISInstance();
vpis.ContractID = contract.ID;
vpis.DocumentNo = "DOC-001";
vpis.DesciplineID = 3;
vpis.DesciplineName = "Piping";
vpis.Description = "General arrangement";
vpis.Save();

var transmittal = manager.MakeTransmittalInstance();
transmittal.ContractID = contract.ID;
transmittal.ProjectID = project;
transmittal.TransmittalNo = "TR-001";
transmittal.TransmittalDate = now;
transmittal.TransmittalType = VendorTransmittalType.Transmittal;
transmittal.Save();

var document = manager.MakeTransmittalDocumentInstance();
document.VendorTransmittalID = transmittal.ID;
document.VPISID = vpis.ID;
document.PurposeOfIssueID = purposeId;
document.Revision = "A";
document.CurrentState = 1;
document.Save();

var approval = manager.MakeApprovalInstance();
approval.EntityID = document.ID;
// EntityID together with this EntityType ties the step to the document just saved; the listing at
// the end asks for the same pair.
approval.EntityType = EntityType.VendorTransmittalDocument;
approval.FlowState = 1;
approval.Comment = "Sent to the discipline expert";
approval.ExpertUserID = expert.ID;
approval.Save();

Console.WriteLine("Contracts of the project:");
foreach (var c in new ContractManager().GetContracts(project))
    Console.WriteLine($"  {c.PONo}  {c.Subject}  vendor {c.VendorTitle}  MRP {c.MRPNo}  discipline {c.DesciplineName}");

Console.WriteLine("Approval flows of the document:");
foreach (var flow in new ContractManager().GetApprovalFlows(document.ID, EntityType.VendorTransmittalDocument))
    Console.WriteLine($"  state {flow.FlowState}  by {flow.CreationUser}  expert {flow.ExpertUser}  \"{flow.Comment}\"");

Console.WriteLine("VPIS report:");
// lastCommentNo can be null and is then printed as none; the transmittal date prints as
// year-month-day.
foreach (var row in new VendorDocumentManager().VPISReport(project))
    Console.WriteLine($"  {row.documentNo}  {row.description}  vendor {row.vendor}  last transmittal {row.lastTransmittalNo} rev {row.lastTransmittalRev} of {row.lastTransmittalDate:yyyy-MM-dd}  last comment {row.lastCommentNo ?? "none"}");
