using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;
using ZALRELIN.Device;

namespace GALTENEX.UI.Tests
{
    /// <summary>
    /// The rules of ZALRELIN.Device's task, sync and data-item core that the device parts rely on.
    /// </summary>
    public class DeviceCoreTests
    {
        private static SyncCompletedEventArgs RunAndWait(AsyncTask task)
        {
            SyncCompletedEventArgs args = null;
            task.Completed += (s, e) => args = e;
            task.Start();
            task.WaitDone(5000);
            return args;
        }

        [Fact]
        public void TaskReportsProgressAndCompletesWithItsResult()
        {
            var progress = new List<int>();
            AsyncTask task = AsyncTask.NewTask("work", t => { t.OnProgress(40); t.UserResult = "out"; return true; }, null, "state");
            task.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            SyncCompletedEventArgs args = RunAndWait(task);

            Assert.Equal(SyncResult.Success, args.Result);
            Assert.Equal("state", args.UserState);
            Assert.Equal("out", ((IAsyncTaskCompletedEventArgs)args).Result);
            Assert.Equal(new[] { 40, 100 }, progress);
            Assert.True(task.IsCompleted && task.IsSuccessCompleted);
        }

        [Fact]
        public void ErrorInsideWorkFailsTheTaskWithItsMessage()
        {
            AsyncTask task = AsyncTask.NewTask("fail", t => { throw new InvalidOperationException("broken"); }, null, null);
            SyncCompletedEventArgs args = RunAndWait(task);

            Assert.Equal(SyncResult.Failed, args.Result);
            Assert.Equal("broken", args.ErrorText);
            Assert.False(task.WaitDone());
        }

        [Fact]
        public void CancelStopsRunningWorkAndEndsAnUnstartedTaskAtOnce()
        {
            var started = new ManualResetEvent(false);
            AsyncTask running = AsyncTask.NewTask("loop", t => { started.Set(); while (t.Sleep(10)) { } return true; }, null, null);
            SyncCompletedEventArgs args = null;
            running.Completed += (s, e) => args = e;
            running.Start();
            started.WaitOne(5000);
            running.Cancel();
            Assert.False(running.WaitDone(5000));
            Assert.Equal(SyncResult.Cancelled, args.Result);

            bool ran = false;
            AsyncTask idle = AsyncTask.NewTask("idle", t => ran = true, null, null);
            idle.Cancel();
            Assert.True(idle.IsCompleted);
            Assert.False(idle.Start());
            Assert.False(ran);
        }

        [Fact]
        public void FireCompletedEndsTheWaitBeforeTheWorkReturns()
        {
            var release = new ManualResetEvent(false);
            AsyncTask task = AsyncTask.NewTask("fire", t => { t.FireCompleted(true); release.WaitOne(5000); return false; }, null, null);
            task.Start();
            Assert.True(task.WaitDone(5000));
            Assert.False(task.CanContinue);
            release.Set();
        }

        [Fact]
        public void ExecuteTaskRunsTheChildPassingItsStepsAndWeightedProgress()
        {
            AsyncTask child = AsyncTask.NewTask("child", t => { t.OnStepChanging("Inner", TaskStep.Ready); t.OnProgress(100); return false; }, null, null);
            var steps = new List<string>();
            bool childResult = true;
            AsyncTask parent = AsyncTask.NewTask("parent", t => { childResult = t.ExecuteTask(child, "Outer", TaskStep.One, 0.5); return true; }, null, null);
            var progress = new List<int>();
            parent.StepChanged += (s, e) => steps.Add(e.Name);
            parent.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            RunAndWait(parent);

            Assert.False(childResult);
            Assert.Equal(new[] { "Outer", "Inner" }, steps);
            Assert.Equal(new[] { 50, 100 }, progress);
            Assert.True(child.IsCompleted);
        }

        [Fact]
        public void CancelledStepStopsExecuteTask()
        {
            AsyncTask child = AsyncTask.NewTask("child", t => true, null, null);
            bool result = true;
            AsyncTask parent = AsyncTask.NewTask("parent", t => result = t.ExecuteTask(child, "Ask", null, 0), null, null);
            parent.StepChanged += (s, e) => e.Cancel = true;
            RunAndWait(parent);

            Assert.False(result);
            Assert.False(child.IsStarted);
        }

        [Fact]
        public void MultiTaskRunsAllChildrenInOrderAndFailsIfOneFails()
        {
            var order = new List<int>();
            var multi = new MultiAsyncTask(null, null);
            multi.Add(AsyncTask.NewTask("1", t => { order.Add(1); return true; }, null, null));
            multi.Add(AsyncTask.NewTask("2", t => { order.Add(2); return false; }, null, null));
            multi.Add(AsyncTask.NewTask("3", t => { order.Add(3); return true; }, null, null));
            SyncCompletedEventArgs args = RunAndWait(multi);

            Assert.Equal(new[] { 1, 2, 3 }, order);
            Assert.Equal(SyncResult.Failed, args.Result);
        }

        [Fact]
        public void DummyTaskCompletesInTheBackgroundWithTheGivenResult()
        {
            var done = new ManualResetEvent(false);
            SyncResult result = SyncResult.NotAvailable;
            var task = new DummyAsyncTask(true, (SyncCompletedHandler)((s, e) => { result = e.Result; done.Set(); }), null);
            Assert.True(done.WaitOne(5000));
            Assert.Equal(SyncResult.Success, result);
            Assert.True(task.WaitDone());
        }

        [Fact]
        public void SingleSchedulerRunsOneTaskAtATime()
        {
            var scheduler = new SingleAsyncTaskScheduler();
            int running = 0, most = 0;
            AsyncTaskFunc work = t =>
            {
                most = Math.Max(most, Interlocked.Increment(ref running));
                Thread.Sleep(50);
                Interlocked.Decrement(ref running);
                return true;
            };
            AsyncTask a = AsyncTask.NewTask("a", work, null, null), b = AsyncTask.NewTask("b", work, null, null);
            scheduler.Start(a);
            scheduler.Start(b);
            Assert.True(a.WaitDone(5000) && b.WaitDone(5000));
            Assert.Equal(1, most);
        }

        private class Rec : DataRecord
        {
            public string Name;
        }

        private interface IThing
        {
        }

        private class Thing : DataItem<Rec>, IThing
        {
            public Thing(string name) { Record.Name = name; }
        }

        private class ThingList : ReadWriteSyncItemList<Thing, IThing>
        {
            protected override bool OnLoad(AsyncTask task, object userState)
            {
                ListClear();
                Thing loaded = new Thing("loaded");
                ListAdd(loaded);
                loaded.AcceptChanges();
                return true;
            }
        }

        [Fact]
        public void ListTracksAddedItemsUntilChangesAreAccepted()
        {
            var list = new ThingList();
            var actions = new List<DataItemAction>();
            list.ItemChanged += (s, e) => actions.Add(e.Action);
            var item = new Thing("a");
            list.Add(item);

            Assert.Equal(DataItemState.Added, item.ItemState);
            Assert.True(list.Modified);
            Assert.Equal(DataItemAction.Inserted, Assert.Single(actions));

            list.AcceptChanges();
            Assert.Equal(DataItemState.Unchanged, item.ItemState);
            Assert.False(list.Modified);
        }

        [Fact]
        public void RemovedItemStaysDeletedUntilAcceptedAndRejectBringsItBack()
        {
            var list = new ThingList();
            var saved = new Thing("saved");
            var fresh = new Thing("fresh");
            list.Add(saved);
            list.AcceptChanges();
            list.Add(fresh);

            list.Remove(fresh);
            list.Remove(saved);
            Assert.Empty(list);
            Assert.Equal(DataItemState.Deleted, saved.ItemState);
            Assert.True(list.Modified);

            list.RejectChanges();
            Assert.Equal(new IThing[] { saved }, new List<IThing>(list));
            Assert.Equal(DataItemState.Unchanged, saved.ItemState);

            list.Remove(saved);
            list.AcceptChanges();
            Assert.False(list.Modified);
            Assert.Empty(list);
        }

        [Fact]
        public void ChangedItemRaisesChangeKeepsOriginalAndRejectRestoresIt()
        {
            var list = new ThingList();
            var item = new Thing("old");
            list.Add(item);
            list.AcceptChanges();
            int version = list.SyncVersion;
            DataItemChangeEventArgs change = null;
            list.ItemChanged += (s, e) => change = e;

            item.BeginEdit();
            item.Record.Name = "new";
            item.EndEdit();

            Assert.Equal(DataItemState.Modified, item.ItemState);
            Assert.Same(item, change.DataItem);
            Assert.Equal(DataItemAction.Assigned, change.Action);
            Assert.Equal("old", ((Rec)item.OriginalRecord).Name);
            Assert.True(list.SyncVersion > version);

            item.RejectChanges();
            Assert.Equal("old", item.Record.Name);
            Assert.Equal(DataItemState.Unchanged, item.ItemState);
        }

        [Fact]
        public void LoadSetsTheStateBeforeTheCompletedHandlerRuns()
        {
            var list = new ThingList();
            SyncState seen = SyncState.Unknown;
            IAsyncTask task = list.Load((s, e) => seen = list.SyncState, null);

            Assert.True(task.WaitDone(5000));
            Assert.Equal(SyncState.Loaded, seen);
            Assert.Single(list);
            Assert.False(list.Modified);
        }
    }
}
