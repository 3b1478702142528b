/*
 * Tests how VendorDocumentManager builds the cartable, the discipline listing and the
 * planned-document report, using records seeded through ContractManager. Each test calls
 * TestData.Create and seeds its own contract, VPIS entries, transmittals and documents before it
 * queries. AddDocuments seeds a fixed set of documents whose revision strings name their state.
 * Cartable reduces the cartable to sorted revisions, so the assertions compare plain string
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rose.Common.BusinessLayer.Enums;
using Rose.Common.BusinessLayer.User;
using Rose.Contract.BusinessLayer;
using Xunit;

namespace Rose.Contract.Tests
{
    public class VendorDocumentManagerTests
    {
        /// <summary>
        /// One document in each state 0 to 7 in discipline 3, one in state 2 in discipline 4 and
        /// one with no state; returns the documents' IDs by revision.
        /// </summary>
        private static Dictionary<string, int> AddDocuments(TestData data)
        {
            var manager = new ContractManager();
            var contractId = data.AddContract(manager).ID;
            var piping = data.AddVPIS(manager, contractId, 3, "DOC-3").ID;
            var civil = data.AddVPIS(manager, contractId, 4, "DOC-4").ID;
            var transmittalId = data.AddTransmittal(manager, contractId, "TR-1", VendorTransmittalType.Transmittal).ID;
            var ids = new Dictionary<string, int>();
            // Each document's revision is also its dictionary key, so a revision returned by a
            // query maps straight back to the document that was seeded.
            for (int state = 0; state <= 7; state++)
                ids["S" + state] = data.AddDocument(manager, transmittalId, piping, state, "S" + state).ID;
            ids["Civil"] = data.AddDocument(manager, transmittalId, civil, 2, "Civil").ID;
            // The None document shares the piping discipline and differs from the S documents only
            // by its null state, which the listing test expects to be left out.
            ids["None"] = data.AddDocument(manager, transmittalId, piping, null, "None").ID;
            return ids;
        }

        private static string[] Cartable(TestData data, params Role[] roles)
        {
            // Sorting the revisions makes the order GetVDRCartable returns irrelevant; for
            // example, roles 8 and 18 give {"S3","S7"}.
            return new VendorDocumentManager().GetVDRCartable(data.Project, roles.ToList()).Select(d => d.Revision).OrderBy(r => r).ToArray();
        }

        [Fact]
        public void CartableHoldsTheDocumentsOfEachRolePosition()
        {
            var data = TestData.Create();
            AddDocuments(data);

            // Position 7 in discipline 3 sees states 0, 1, 2, 4 and 6 only in that discipline.
            // Civil is also in state 2 but in discipline 4, so it is left out, and so is None.
            Assert.Equal(new[] { "S0", "S1", "S2", "S4", "S6" }, Cartable(data, new Role { PositionID = 7, DisciplineID = 3 }));
            Assert.Equal(new[] { "S3" }, Cartable(data, new Role { PositionID = 8 }));
            Assert.Equal(new[] { "S5" }, Cartable(data, new Role { PositionID = 20 }));
            Assert.Equal(new[] { "S7" }, Cartable(data, new Role { PositionID = 18 }));
            // Positions 5, 6 and 9 match none of the seeded documents, even when they are
            // combined.
            Assert.Empty(Cartable(data, new Role { PositionID = 5 }, new Role { PositionID = 6 }, new Role { PositionID = 9 }));
            // Passing several roles returns the union of what each role sees on its own.
            Assert.Equal(new[] { "S3", "S7" }, Cartable(data, new Role { PositionID = 8 }, new Role { PositionID = 18 }));
            // A random project ID has no documents, so even position 8 gets an empty cartable.
            Assert.Empty(new VendorDocumentManager().GetVDRCartable(Guid.NewGuid(), new List<Role> { new Role { PositionID = 8 } }));
        }

        [Fact]
        public void ListsDocumentsWithStateOfTheGivenDisciplines()
        {
            var data = TestData.Create();
            var ids = AddDocuments(data);

            // Civil is the only document in discipline 4, so Assert.Single also checks that no
            // discipline 3 document leaks into the result.
            var civil = Assert.Single(new VendorDocumentManager().GetVDRs(data.Project, new List<int> { 4 }));
            Assert.Equal(ids["Civil"], civil.ID);
        }

        [Fact]
        public void EmptyDisciplineListListsEveryDisciplineButNoDocumentWithoutState()
        {
            var data = TestData.Create();
            var ids = AddDocuments(data);

            var listed = new VendorDocumentManager().GetVDRs(data.Project, new List<int>()).Select(d => d.ID).OrderBy(i => i);
            // The expected IDs are all ten seeded documents except None, which makes nine.
            Assert.Equal(ids.Where(i => i.Key != "None").Select(i => i.Value).OrderBy(i => i), listed);
        }

        [Fact]
        public void ReportsEachPlannedDocumentWithItsLatestTransmittalAndComment()
        {
            var data = TestData.Create();
            var manager = new ContractManager();
            var contractId = data.AddContract(manager).ID;
            var vpisId = data.AddVPIS(manager, contractId, 3, "DOC-1").ID;
            // The same VPIS is sent once under a Transmittal-type record and once under a
            // Comment-type record. The report fills the last transmittal fields from TR-1 and the
            // last comment fields from CM-1.
            data.AddDocument(manager, data.AddTransmittal(manager, contractId, "TR-1", VendorTransmittalType.Transmittal).ID, vpisId, 1, "A");
            data.AddDocument(manager, data.AddTransmittal(manager, contractId, "CM-1", VendorTransmittalType.Comment).ID, vpisId, 3, "A");

            var row = Assert.Single(new VendorDocumentManager().VPISReport(data.Project));
            Assert.Equal("DOC-1", row.documentNo);
            Assert.Equal("Acme Valves", row.vendor);
            Assert.Equal("PO-1", row.contractNo);
            Assert.Equal("TR-1", row.lastTransmittalNo);
            Assert.Equal(new DateTime(2026, 3, 1), row.lastTransmittalDate);
            Assert.Equal("CM-1", row.lastCommentNo);
            Assert.Equal("A", row.lastCommentRev);
        }

        [Fact]
        public void ReportTakesHighestIdDocumentsAndLeavesFieldsEmptyWithoutThem()
        {
            var data = TestData.Create();
            var manager = new ContractManager();
            var contractId = data.AddContract(manager).ID;
            var sentTwice = data.AddVPIS(manager, contractId, 3, "DOC-1").ID;
            data.AddVPIS(manager, contractId, 3, "DOC-2");
            var first = data.AddTransmittal(manager, contractId, "TR-1", VendorTransmittalType.Transmittal).ID;
            var second = data.AddTransmittal(manager, contractId, "TR-2", VendorTransmittalType.Transmittal).ID;
            // B is added to TR-2 before A is added to TR-1, so A has the higher document ID.
            // Expecting TR-1 and A shows that the report picks by document ID, not by transmittal
            // order.
            data.AddDocument(manager, second, sentTwice, 1, "B");
            data.AddDocument(manager, first, sentTwice, 1, "A");

            // Ordering by documentNo puts DOC-1 at index 0 and DOC-2, which has no documents, at
            // index 1.
            var rows = new VendorDocumentManager().VPISReport(data.Project).OrderBy(r => r.documentNo).ToList();
            Assert.Equal("TR-1", rows[0].lastTransmittalNo);
            Assert.Equal("A", rows[0].lastTransmittalRev);
            // No Comment-type transmittal exists here, so DOC-1's comment fields stay null.
            Assert.Null(rows[0].lastCommentNo);
            Assert.Null(rows[0].lastCommentDate);
            Assert.Null(rows[1].lastTransmittalNo);
            Assert.Null(rows[1].lastTransmittalDate);
            Assert.Null(rows[1].lastTransmittalRev);
        }
    }
}
