/*
 * Drives the static TransactionManager through shared, nested and cleaned-up transactions on
 * family documents. FamilyLoader acts as a second caller that joins whatever transaction is open.
 * Each test builds documents from a temporary template, writes family files with one type name per
 * line, and checks which families remain after commit or rollback. Dispose rolls back anything
 * still open, then deletes every file recorded in files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using pelriVio.UtilsMirror.Revit.ResourceHandling;
using pelriVio.UtilsMirror.Revit.TransactionHandling;
using Xunit;

namespace Tests.FamilyHost
{
    // TransactionManager keeps its transactions in static state: the tests of this class run one
    // after another, and each ends with cleanAllOpenTransactions. Families are loaded the way the
    // plug-ins load them, from the Support folder beside the library, version 2021.
    public class TransactionManagerTests : IDisposable
    {
        /// <summary>
        /// The 2021 families folder under the library's own location. It is created if absent and
        /// never removed.
        /// </summary>
        private readonly string familiesDir = Path.Combine(Path.GetDirectoryName(typeof(FamilyLoader).Assembly.Location), "Support", "Revit Families", "2021");
        /// <summary>
        /// Unique per test instance, since xUnit builds a new instance for each test.
        /// </summary>
        private readonly string templateFile = Path.Combine(Path.GetTempPath(), "family-template-" + Guid.NewGuid().ToString("N") + ".rft");
        /// <summary>
        /// Every file written by the test, deleted in Dispose.
        /// </summary>
        private readonly List<string> files = new List<string>();

        public TransactionManagerTests()
        {
            Directory.CreateDirectory(familiesDir);
            File.WriteAllText(templateFile, "Mechanical Equipment");
            files.Add(templateFile);
        }

        public void Dispose()
        {
            // Transactions are rolled back first, so a failed test leaves none open for the next
            // one.
            TransactionManager.cleanAllOpenTransactions();
            files.ForEach(File.Delete);
        }

        private Document NewDocument()
        {
            // Each document comes from a fresh application at version 2021.
            return new Application("2021", Path.GetTempPath()).NewFamilyDocument(templateFile);
        }

        private string WriteFamily(params string[] typeNames)
        {
            // Returns the family name without extension, which is the form the loader takes; the
            // file holds one type name per line.
            string name = "Family " + Guid.NewGuid().ToString("N");
            string file = Path.Combine(familiesDir, name + ".rfa");
            File.WriteAllLines(file, typeNames);
            files.Add(file);
            return name;
        }

        private static string[] Families(Document doc)
        {
            // The names of every Family element in the document, in collector order.
            return new FilteredElementCollector(doc).OfClass(typeof(Family)).Select(e => e.Name).ToArray();
        }

        [Fact]
        public void TwoCallersShareOneTransactionAndTheSecondReleaseCommitsIt()
        {
            Document doc = NewDocument();
            string valve = WriteFamily("DN 15", "DN 20");

            using (LinTransaction placing = TransactionManager.getTransaction(doc, "Place valve"))
            {
                // The loader is the second caller: it shares the open transaction and releases it.
                Assert.NotNull(FamilyLoader.loadRevitFamilyFromSupportFolder(valve, doc));
                // Asking again by the same name returns the same object, still started, so the
                // loader's release left it open.
                Assert.Same(placing, TransactionManager.getTransaction(doc, "Place valve", false));
                Assert.Equal(TransactionStatus.Started, placing.getStatus());

                // This second release commits. Leaving the using block then disposes the
                // transaction, after which none exists for the document.
                placing.commit(false);
                Assert.Equal(TransactionStatus.Committed, placing.getStatus());
            }
            Assert.False(TransactionManager.isTransactionExisting(doc));
            // The committed transaction keeps the loaded family.
            Assert.Equal(new[] { valve }, Families(doc));
        }

        [Fact]
        public void InterruptionTransactionNestsAndRollsBackAlone()
        {
            Document doc = NewDocument();
            string valve = WriteFamily("DN 15");
            string pump = WriteFamily("P1");

            using (LinTransaction outer = TransactionManager.getTransaction(doc, "Place valve"))
            {
                FamilyLoader.loadRevitFamilyFromSupportFolder(valve, doc);
                // After the interruption, the next request starts a new transaction nested in this
                // one instead of sharing it.
                outer.interrupt();
                LinTransaction inner = TransactionManager.getTransaction(doc, "Try pump");
                Assert.NotSame(outer, inner);
                Assert.Same(outer, inner.parentTransaction);

                // The loader now shares the nested transaction.
                FamilyLoader.loadRevitFamilyFromSupportFolder(pump, doc);
                Assert.Equal(new[] { valve, pump }, Families(doc));
                // Rolling back the nested transaction removes only the pump. The outer transaction
                // is still started and is again the one handed out.
                inner.rollback();
                inner.Dispose();

                Assert.Equal(TransactionStatus.RolledBack, inner.getStatus());
                Assert.Equal(TransactionStatus.Started, outer.getStatus());
                Assert.Equal(new[] { valve }, Families(doc));
                Assert.Same(outer, TransactionManager.getTransaction(doc, "Place valve", false));
                outer.commit(false);
            }
            // Committing the outer transaction keeps just the valve.
            Assert.Equal(new[] { valve }, Families(doc));
        }

        [Fact]
        public void CleanAllOpenTransactionsRollsBackNewestFirst()
        {
            Document first = NewDocument();
            Document second = NewDocument();
            string valve = WriteFamily("DN 15");

            // Three items are now open, in start order: a group on the first document, a
            // transaction inside it with a family loaded, and an independent transaction on the
            // second document.
            LinTransactionGroup group = TransactionManager.getTransactionGroup(first, "Place all");
            LinTransaction inGroup = TransactionManager.getTransaction(first, "Place valve");
            FamilyLoader.loadRevitFamilyFromSupportFolder(valve, first);
            LinTransaction other = TransactionManager.getTransaction(second, "Other");

            // The host refuses to roll back a group while a transaction inside it is open, so the
            // group can only go after the transaction started after it.
            TransactionManager.cleanAllOpenTransactions();

            // All three are rolled back, and neither document reports an open transaction or
            // group.
            Assert.Equal(TransactionStatus.RolledBack, other.getStatus());
            Assert.Equal(TransactionStatus.RolledBack, inGroup.getStatus());
            Assert.Equal(TransactionStatus.RolledBack, group.getStatus());
            Assert.Empty(Families(first));
            Assert.False(TransactionManager.isTransactionExisting(first));
            Assert.False(TransactionManager.isTransactionExisting(second));
            Assert.False(TransactionManager.isTransactionGroupExisting(first));
        }
    }
}
