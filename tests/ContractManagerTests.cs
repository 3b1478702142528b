/*
 * Tests ContractManager on a database that TestData.Create rebuilds for each test: required-field
 * checks, the user and time stamps on a contract, and each listing method. Records are made
 * through TestData helpers. They are read back through a new ContractManager or a new
 * ROSEDBContractEntities, so the checks see what reached the database. The approval-flow test
 * expects keys numbered from 1 in save order.
 */
using System;
using System.Linq;
using System.Threading;
using Rose.Common.BusinessLayer.Enums;
using Rose.Contract.BusinessLayer;
using Rose.Contract.DataAccessLayer;
using Xunit;

namespace Rose.Contract.Tests
{
    public class ContractManagerTests
    {
        [Fact]
        public void SaveNamesEveryMissingRequiredFieldAndSavesNothing()
        {
            var data = TestData.Create();
            var contract = new ContractManager().MakeContractInstance();
            // An empty PONo is expected to be reported as missing, just like the MRPVendorID that
            // is never set.
            contract.PONo = "";

            var errors = contract.Save();

            // GetProperties gives no guaranteed order, so the messages are sorted descending
            // before comparing. P sorts after M, so PONO comes first.
            Assert.Equal(new[] { "PONO is required.", "MRPVendor is required." }, errors.Select(e => e.Message).OrderByDescending(m => m));
            // The test expects a failed validation to write no row; the new context reads the
            // database itself.
            Assert.Empty(new ROSEDBContractEntities().TContracts);

            var item = new ContractManager().MakeContractItemInstance();
            // Only MRPItemID is set, which leaves Quantity at 0 and the contract unset; the
            // expected messages name these two.
            item.MRPItemID = data.MRPItemID;

            errors = item.Save();

            Assert.Equal(new[] { "Quantity is required.", "Contract is required." }, errors.Select(e => e.Message).OrderByDescending(m => m));
            Assert.Empty(new ROSEDBContractEntities().TContractItems);
        }

        [Fact]
        public void RecordsContractStampedWithSignedInUser()
        {
            var data = TestData.Create();
            var contract = data.AddContract(new ContractManager());

            // Find on a fresh context returns the row as stored, not the entity held by the
            // wrapper.
            var row = new ROSEDBContractEntities().TContracts.Find(contract.ID);
            Assert.Equal("PO-1", row.PONO);
            Assert.Equal(data.VendorLinkID, row.MRPVendorID);
            Assert.Equal(data.SaraID, row.CreationUserID);
            Assert.Equal(data.SaraID, row.LastModifiedUserID);
            Assert.NotEqual(DateTime.MinValue, row.CreationDate);
            // Neither enum was set. 0 is not a declared member of either, and the test expects the
            // wrapper to report 0 for both.
            Assert.Equal(0, (int)contract.DurationUnit);
            Assert.Equal(0, (int)contract.TermsOfEffectivness);
        }

        [Fact]
        public void SecondSaveKeepsCreatorAndMovesModificationStamp()
        {
            var data = TestData.Create();
            var contract = data.AddContract(new ContractManager());
            var created = new ROSEDBContractEntities().TContracts.Find(contract.ID);
            // The pause makes the second save's modification time strictly later than the first,
            // which the last assertion compares.
            Thread.Sleep(20);

            // Changing the principal before the second save lets the test tell the creator stamp
            // (Sara) apart from the modification stamp (Reza).
            TestData.SignIn("reza");
            contract.Subject = "Changed";
            Assert.Empty(contract.Save());

            var row = new ROSEDBContractEntities().TContracts.Find(contract.ID);
            Assert.Equal("Changed", row.Subject);
            Assert.Equal(data.SaraID, row.CreationUserID);
            Assert.Equal(created.CreationDate, row.CreationDate);
            Assert.Equal(data.RezaID, row.LastModifiedUserID);
            Assert.True(row.LastModifiedDate > created.LastModifiedDate);
        }

        [Fact]
        public void ListsProjectContractsWithVendorRequisitionAndCurrency()
        {
            var data = TestData.Create();
            data.AddContract(new ContractManager());

            // Assert.Single fails unless exactly one contract is listed, and it returns that
            // contract.
            var contract = Assert.Single(new ContractManager().GetContracts(data.Project));
            Assert.Equal("PO-1", contract.PONo);
            Assert.Equal("Acme Valves", contract.VendorTitle);
            Assert.Equal("MR-100", contract.MRPNo);
            Assert.Equal("Piping", contract.DesciplineName);
            // EUR comes from the CurrencyUnitID that AddContract sets.
            Assert.Equal("EUR", contract.CurrencyTitle);
            Assert.Empty(new ContractManager().GetContracts(Guid.NewGuid()));
        }

        [Fact]
        public void RecordsAndListsContractItems()
        {
            var data = TestData.Create();
            var manager = new ContractManager();
            var contractId = data.AddContract(manager).ID;
            data.AddContractItem(manager, contractId);

            var listed = Assert.Single(new ContractManager().GetContractItems(contractId));
            Assert.Equal("V-101", listed.TagNo);
            Assert.Equal("Gate valve", listed.ItemTitle);
            Assert.Equal("EUR", listed.CurrencyTitle);
        }

        [Fact]
        public void RecordsAndListsGuarantiesOfContractItems()
        {
            var data = TestData.Create();
            var manager = new ContractManager();
            var contractId = data.AddContract(manager).ID;
            var item = data.AddContractItem(manager, contractId);
            var guaranty = manager.MakeContractGuarantyInstance();
            // Setting ID writes through the relation handler's Ref into the guaranty's entity.
            guaranty.ContractItemInfo.ID = item.ID;
            guaranty.IsPG = true;
            Assert.Empty(guaranty.Save());

            var listed = Assert.Single(new ContractManager().GetContractGuaranties(contractId));
            Assert.True(listed.IsPG);
            Assert.Equal(item.ID, listed.ContractItemInfo.ID);
            Assert.Equal("V-101", listed.ContractItemInfo.Value.TagNo);
            // contractId + 1 matches no contract, since only one exists in the fresh database.
            Assert.Empty(new ContractManager().GetContractGuaranties(contractId + 1));
        }

        [Fact]
        public void RecordsAndListsTermsOfPayment()
        {
            var data = TestData.Create();
            var manager = new ContractManager();
            var contractId = data.AddContract(manager).ID;
            var term = manager.MakeTermOfPaymentInstance();
            term.ContractID = contractId;
            term.Percent = 30;
            term.Description = "Advance";
            Assert.Empty(term.Save());

            var listed = Assert.Single(new ContractManager().GetTermOfPayments(contractId));
            Assert.Equal(30, listed.Percent);
            Assert.Equal("Advance", listed.Description);
        }

        [Fact]
        public void RecordsAndListsVendorDocumentList()
        {
            var data = TestData.Create();
            var manager = new ContractManager();
            var contractId = data.AddContract(manager).ID;
            data.AddVPIS(manager, contractId, 3, "DOC-1");

            var listed = Assert.Single(new ContractManager().GetVPISs(contractId));
            Assert.Equal("DOC-1", listed.DocumentNo);
            Assert.Equal(3, listed.DesciplineID);
        }

        [Fact]
        public void RecordsAndListsTransmittalsOfContract()
        {
            var data = TestData.Create();
            var manager = new ContractManager();
            var contractId = data.AddContract(manager).ID;
            var vpisId = data.AddVPIS(manager, contractId, 3, "DOC-1").ID;
            var sent = data.AddTransmittal(manager, contractId, "TR-1", VendorTransmittalType.Transmittal);
            data.AddTransmittal(manager, contractId, "TR-2", VendorTransmittalType.Comment);
            // Only TR-1 gets a document, so HasDocument is expected to be true for TR-1 and false
            // for TR-2.
            data.AddDocument(manager, sent.ID, vpisId, 1);

            // The listing order is not asserted, so the rows are sorted by number first.
            var listed = new ContractManager().GetContractTransmittals(contractId).OrderBy(t => t.TransmittalNo).ToList();
            Assert.Equal(new[] { "TR-1", "TR-2" }, listed.Select(t => t.TransmittalNo));
            Assert.Equal(new[] { true, false }, listed.Select(t => t.HasDocument));
            Assert.Equal(VendorTransmittalType.Comment, listed[1].TransmittalType);
            Assert.Equal("PO-1", listed[0].ContractInfo.Value.PONo);
        }

        [Fact]
        public void RecordsAndListsDocumentsOfTransmittal()
        {
            var data = TestData.Create();
            var manager = new ContractManager();
            var contractId = data.AddContract(manager).ID;
            var vpisId = data.AddVPIS(manager, contractId, 3, "DOC-1").ID;
            var transmittalId = data.AddTransmittal(manager, contractId, "TR-1", VendorTransmittalType.Transmittal).ID;
            // Revision B replaces the helper's default of A, so the assertion sees the stored
            // value and not the default.
            data.AddDocument(manager, transmittalId, vpisId, 1, "B");

            var listed = Assert.Single(new ContractManager().GetTransmittalDocuments(transmittalId));
            Assert.Equal("B", listed.Revision);
            // The title comes from TestData's PurposeID, which is the For approval row.
            Assert.Equal("For approval", listed.PurposeOfIssue);
            Assert.Equal("DOC-1", listed.VPISInfo.Value.DocumentNo);
            Assert.Equal(vpisId, listed.VPISInfo.ID);
            Assert.Equal("TR-1", listed.VendorTransmittalInfo.Value.TransmittalNo);
        }

        [Fact]
        public void RecordsApprovalStepsWithCreatorAndExpertNames()
        {
            var data = TestData.Create();
            var manager = new ContractManager();
            var flow = manager.MakeApprovalInstance();
            // No document with ID 5 exists, and the test expects the save to succeed anyway.
            flow.EntityID = 5;
            flow.EntityType = EntityType.VendorTransmittalDocument;
            flow.ExpertUserID = data.RezaID;
            flow.Comment = "To expert";
            Assert.Empty(flow.Save());

            var listed = Assert.Single(new ContractManager().GetApprovalFlows(5, EntityType.VendorTransmittalDocument));
            Assert.Equal("To expert", listed.Comment);
            // Sara is the creator because Create signs her in; the expert name comes from the
            // ExpertUserID set above.
            Assert.Equal("Sara Ahmadi", listed.CreationUser);
            Assert.Equal("Reza Karimi", listed.ExpertUser);
            // The overload without an entity ID lists flows of this type for every entity.
            Assert.Equal(5, Assert.Single(new ContractManager().GetApprovalFlows(EntityType.VendorTransmittalDocument)).EntityID);
        }

        [Fact]
        public void ApprovalFlowsAreNewestFirstAndOnlyOfAskedEntityAndType()
        {
            TestData.Create();
            var manager = new ContractManager();
            // The test expects these flows to get IDs 1 to 4 in save order: (5,2) is 1, (5,1) is
            // 2, (6,2) is 3 and (5,2) is 4. Type 1 is not a declared EntityType member, so flow 2
            // never matches VendorTransmittalDocument (2).
            foreach (var (entityId, type) in new[] { (5, 2), (5, 1), (6, 2), (5, 2) })
            {
                var flow = manager.MakeApprovalInstance();
                flow.EntityID = entityId;
                flow.EntityType = (EntityType)type;
                Assert.Empty(flow.Save());
            }

            var listed = new ContractManager().GetApprovalFlows(5, EntityType.VendorTransmittalDocument);
            // Entity 5 with type 2 leaves flows 1 and 4, which are expected newest first as 4, 1.
            Assert.Equal(new[] { 4, 1 }, listed.Select(f => f.ID));
            // No ExpertUserID was set on these flows, so no expert name is expected.
            Assert.Null(listed[0].ExpertUser);
            // Any entity with type 2 gives flows 1, 3 and 4; they are sorted because this
            // listing's order is not asserted.
            Assert.Equal(new[] { 1, 3, 4 }, new ContractManager().GetApprovalFlows(EntityType.VendorTransmittalDocument).Select(f => f.ID).OrderBy(i => i));
        }

        [Fact]
        public void ListsPurposesOfIssueOfOneType()
        {
            var data = TestData.Create();

            // Only For approval has Type 1; As built has Type 2 and must be left out.
            var purpose = Assert.Single(new ContractManager().GetPurposeOfIssues(1));
            Assert.Equal(data.PurposeID, purpose.ID);
            Assert.Equal("For approval", purpose.Title);
        }
    }
}
