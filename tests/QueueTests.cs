/*
 * Drives ApplicationController's order queue through the singleton QueueController,
 * ProcessedQueueController and ErrorQueueController, and also its per-user print-queue list. Each
 * test instance gets a fresh temporary data folder. The constructor installs that folder in
 * GeneralAppSettings, and Dispose restores the previous path and deletes the folder. The processed
 * and error lists are shared singletons, so checks on them look for particular orders with
 * Contains or Last instead of counting entries.
 */
using System;
using System.IO;
using System.Linq;
using Fraktexport.Controllers;
using Fraktexport.Models;
using Xunit;

namespace Fraktexport.Tests
{
    /// <summary>
    /// The order queue, the error and processed lists, and the print-queue items per user. The
    /// print-queue file lands in a temporary data folder.
    /// </summary>
    [Collection("Globals")]
    public class QueueTests : IDisposable
    {
        private readonly string dataPath = Path.Combine(Path.GetTempPath(), "fe-queue-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the path in force
        /// before the test changes it, and Dispose can put it back.
        /// </summary>
        private readonly string oldDataPath = GeneralAppSettings.Instance.DataPath;

        public QueueTests()
        {
            Directory.CreateDirectory(dataPath);
            GeneralAppSettings.Instance.DataPath = dataPath;
            Defs.Instance = string.Empty;
        }

        public void Dispose()
        {
            GeneralAppSettings.Instance.DataPath = oldDataPath;
            Directory.Delete(dataPath, true);
        }

        [Fact]
        public void SendAllTakesEachQueuedOrderAndMovesItToProcessedOrError()
        {
            var app = new ApplicationController();
            app.ClearQueue();
            int newCommands = 0, emptied = 0;
            AbstractQueueController<CommandLineParams>.OnNewCommandDelegate onNew = (s, e) => newCommands++;
            AbstractQueueController<CommandLineParams>.OnNewCommandDelegate onEmpty = (s, e) => emptied++;
            // QueueController.Instance is a singleton, so these handlers are removed in the
            // finally block; if they stayed attached they would keep counting in later tests.
            QueueController.Instance.OnNewCommand += onNew;
            QueueController.Instance.OnEmptyList += onEmpty;
            var handled = new System.Collections.Generic.List<string>();
            // Records each order handed out and throws for 9002, to show that a failing order goes
            // to the error list while processing continues with 9003.
            app.OnNextItemInQueue += p =>
            {
                handled.Add(p.OrderNr);
                if (p.OrderNr == "9002") throw new InvalidOperationException("LogTrade svarade inte");
            };
            try
            {
                // Two Enqueue calls, the second repeating 9001. The queue keeps three entries in
                // first-seen order, and OnNewCommand fires twice in all.
                app.Enqueue(new[] { "9001", "9002", "9003" }, true);
                app.Enqueue("9001", true);
                Assert.Equal(new[] { "9001", "9002", "9003" }, QueueController.Instance.Queue.Select(w => w.OrderNr));
                Assert.True(QueueController.Instance.Queue.All(w => w.SendToLogtrade && w.Register == 3));
                Assert.Equal(2, newCommands);

                // Works through the whole queue in one call, including past the order whose
                // handler throws.
                app.ProcessNextItemInQueueRecursive(true);

                Assert.Equal(new[] { "9001", "9002", "9003" }, handled);
                Assert.Empty(QueueController.Instance.Queue);
                Assert.Null(app.Dequeue());
                Assert.Equal(1, emptied);
                var processed = ProcessedQueueController.Instance.Queue.Select(w => w.OrderNr).ToList();
                Assert.Contains("9001", processed);
                Assert.Contains("9003", processed);
                Assert.DoesNotContain("9002", processed);
                // Last picks the newest error entry for 9002, since the error list is shared with
                // other tests; that entry keeps the thrown exception and the SendToLogtrade flag.
                var failed = ErrorQueueController.Instance.Queue.Last(w => w.OrderNr == "9002");
                Assert.Equal("LogTrade svarade inte", failed.Ex.Message);
                Assert.True(failed.SendToLogtrade);
            }
            finally
            {
                QueueController.Instance.OnNewCommand -= onNew;
                QueueController.Instance.OnEmptyList -= onEmpty;
            }
        }

        [Fact]
        public void MoveToProcessedAndMoveToErrorTakeAnOrderLoadedFromTheQueueOutOfIt()
        {
            var app = new ApplicationController();
            app.ClearQueue();
            app.Enqueue(new[] { "9101", "9102", "9103" });
            var ex = new Exception("fel");

            // Both orders are still in the queue, so moving 9102 and 9103 takes them out and
            // leaves only 9101 for Peek and Dequeue.
            app.MoveToProcessed("9102");
            app.MoveToError("9103", ex);

            Assert.Equal("9101", app.Peek().OrderNr);
            Assert.Equal("9101", app.Dequeue().OrderNr);
            Assert.Null(app.Dequeue());
            Assert.Contains(ProcessedQueueController.Instance.Queue, w => w.OrderNr == "9102");
            Assert.Same(ex, ErrorQueueController.Instance.Queue.Last(w => w.OrderNr == "9103").Ex);
        }

        [Fact]
        public void TryStartExecuteRefusesASecondRunUntilStopped()
        {
            var app = new ApplicationController();
            Assert.True(app.TryStartExecute());
            Assert.False(app.TryStartExecute());
            // The final StopExecute leaves the flag cleared for whatever runs next.
            app.StopExecute();
            Assert.True(app.TryStartExecute());
            app.StopExecute();
        }

        [Fact]
        public void PrintQueueItemsMatchUsersIgnoringCaseAndBlankUsersAreNotSaved()
        {
            var app = new ApplicationController();
            Assert.Empty(app.PrintQueueItems);
            // Anna and ANNA count as one user, so P2 replaces P1. An entry whose user is only
            // whitespace does not appear in the saved list.
            app.AddOrUpdatePrintQueueItem(new PrintQueueIdUserItem { User = "Anna", PrintQueueId = "P1" });
            app.AddOrUpdatePrintQueueItem(new PrintQueueIdUserItem { User = "ANNA", PrintQueueId = "P2" });
            app.AddOrUpdatePrintQueueItem(new PrintQueueIdUserItem { User = " ", PrintQueueId = "P3" });
            app.AddOrUpdatePrintQueueItem(new PrintQueueIdUserItem { User = "Bo", PrintQueueId = "P4" });

            app.SavePrintQueueItems();

            // A new controller reads the list back from the print-queue file in the temporary
            // folder, so the check covers what was written rather than the in-memory list.
            var saved = new ApplicationController().PrintQueueItems;
            Assert.Equal(new[] { "Anna:P2", "Bo:P4" }, saved.Select(w => w.User + ":" + w.PrintQueueId));
        }
    }
}
