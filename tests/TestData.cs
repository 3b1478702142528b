/*
 * Each Create call deletes and rebuilds the database file from the schema script and seeds rows
 * through both contexts. It keeps the generated keys in fields and signs the first user in. Each
 * Add helper builds one wrapper through the given ContractManager, asserts that Save reported no
 * errors and returns the wrapper so the test can read its ID.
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
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Rose.Contract.Tests
{
    /// <summary>
    /// A fresh database made from the library's schema script, with the master rows that other
    /// modules own: a unit, a vendor, a requisition in discipline 3 with one item and its vendor
    /// link, purposes of issue and two users, of whom the first is signed in.
    /// </summary>
    public class TestData
    {
        /// <summary>
        /// Each instance gets a new Guid, so each Create has a project of its own and a query for
        /// any other Guid finds nothing.
        /// </summary>
        public readonly Guid Project = Guid.NewGuid();
        /// <summary>
        /// Create fills these from the saved entities, so the tests never assume key values.
        /// </summary>
        public int VendorLinkID, MRPItemID, UnitID, PurposeID, SaraID, RezaID;

        /// <summary>
        /// A static constructor runs once, before the first Create, so the provider names are
        /// registered a single time for the test run.
        /// </summary>
        static TestData()
        {
            DbProviderFactories.RegisterFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
        }

        public static TestData Create()
        {
            // Deleting first gives every test an empty database, and File.Delete does not throw
            // when the file is absent. Parallel runs are turned off for the assembly, so no two
            // tests rebuild this file at the same time.
            File.Delete("tests.db");
            using (var connection = new SQLiteConnection("data source=tests.db"))
            {
                connection.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ROSEDB.Contract.sql")), connection).ExecuteNonQuery();
            }
            var data = new TestData();
            using (var users = new ROSEDBCommonEntities())
            {
                // DbSet.Add returns the entity it added; SaveChanges then fills in its ID, which
                // is read afterwards.
                var sara = users.TUsers.Add(new TUser { UserName = "sara", FullName = "Sara Ahmadi" });
                var reza = users.TUsers.Add(new TUser { UserName = "reza", FullName = "Reza Karimi" });
                users.SaveChanges();
                data.SaraID = sara.ID;
                data.RezaID = reza.ID;
            }
            using (var db = new ROSEDBContractEntities())
            {
                var unit = db.t000Units.Add(new t000Units { Unit = "EUR" });
                // One requisition object is shared by the item and the vendor link and added only
                // through their navigations, so both rows refer to the same TMRP row.
                var mrp = new TMRP { ProjectID = data.Project, DeciplineID = 3, DesciplineName = "Piping", MRPNo = "MR-100" };
                var item = db.TMRPItems.Add(new TMRPItem { TMRP = mrp, TProcurementItem = new TProcurementItem { Title = "Gate valve" } });
                var link = db.TMRPVendors.Add(new TMRPVendor { TMRP = mrp, TVendor = new TVendor { Name = "Acme Valves" } });
                var purpose = db.TPurposeOfIssues.Add(new TPurposeOfIssue { Title = "For approval", Type = 1 });
                // A second purpose with a different Type gives GetPurposeOfIssues(1) a row to
                // leave out.
                db.TPurposeOfIssues.Add(new TPurposeOfIssue { Title = "As built", Type = 2 });
                db.SaveChanges();
                // The unit's key is UnitID, not ID.
                data.UnitID = unit.UnitID;
                data.MRPItemID = item.ID;
                data.VendorLinkID = link.ID;
                data.PurposeID = purpose.ID;
            }
            // Saves made after Create are stamped with this user until a test calls SignIn again.
            SignIn("sara");
            return data;
        }

        public static void SignIn(string userName)
        {
            // Replaces the principal whose identity name UserManager.GetCurrentUser matches
            // against TUser.UserName; no roles are given.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(userName), new string[0]);
        }

        public BusinessLayer.Contract AddContract(ContractManager manager)
        {
            var contract = manager.MakeContractInstance();
            contract.PONo = "PO-1";
            contract.MRPVendorID = this.VendorLinkID;
            contract.CurrencyUnitID = this.UnitID;
            // Asserting an empty error list here makes a refused save fail the calling test inside
            // the helper.
            Assert.Empty(contract.Save());
            return contract;
        }

        public ContractItem AddContractItem(ContractManager manager, int contractId)
        {
            var item = manager.MakeContractItemInstance();
            item.ContractID = contractId;
            item.MRPItemID = this.MRPItemID;
            item.CurrencyUnitID = this.UnitID;
            item.TagNo = "V-101";
            item.Quantity = 1;
            Assert.Empty(item.Save());
            return item;
        }

        public VPIS AddVPIS(ContractManager manager, int contractId, int disciplineId, string documentNo)
        {
            var vpis = manager.MakeVPISInstance();
            vpis.ContractID = contractId;
            vpis.DesciplineID = disciplineId;
            vpis.DocumentNo = documentNo;
            Assert.Empty(vpis.Save());
            return vpis;
        }

        public VendorTransmittal AddTransmittal(ContractManager manager, int contractId, string transmittalNo, VendorTransmittalType type)
        {
            var transmittal = manager.MakeTransmittalInstance();
            // The contract is set through the relation handler, whose Ref writes the ID into the
            // transmittal's entity.
            transmittal.ContractInfo.ID = contractId;
            transmittal.ProjectID = this.Project;
            transmittal.TransmittalNo = transmittalNo;
            // A fixed date keeps the stored value the same on every run.
            transmittal.TransmittalDate = new DateTime(2026, 3, 1, 10, 30, 0);
            transmittal.TransmittalType = type;
            Assert.Empty(transmittal.Save());
            return transmittal;
        }

        /// <summary>
        /// state is nullable, so a document can be saved with no current state; revision defaults
        /// to A.
        /// </summary>
        public VendorTransmittalDocument AddDocument(ContractManager manager, int transmittalId, int vpisId, int? state, string revision = "A")
        {
            var document = manager.MakeTransmittalDocumentInstance();
            document.VendorTransmittalInfo.ID = transmittalId;
            document.VPISInfo.ID = vpisId;
            document.PurposeOfIssueID = this.PurposeID;
            document.CurrentState = state;
            document.Revision = revision;
            Assert.Empty(document.Save());
            return document;
        }
    }
}
