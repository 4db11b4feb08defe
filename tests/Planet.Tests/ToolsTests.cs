/*
 * Unit checks of the client's map math, grid, time period, object pool and thread controller, run
 * without the engine host. The vector tests pin floor rounding, value equality as dictionary keys,
 * and the direction offsets. The bounds tests pin inclusive edges, so a center with radius 2 spans
 * five cells. The ThreadController tests pin its scheduling rules: main-thread tasks wait for
 * Update, head tasks jump the queue, tasks queued during an Update wait for the next one, the
 * AnotherThreadQueue is rationed per frame, workers take higher priorities first, and Destroy
 * drops waiting tasks.
 */
using System.Collections.Generic;
using System.Threading;
using Planet.Controller;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.Pool;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void EngineToMapPositionFloorsEachAxis()
        {
            // Flooring, not truncation: -0.5 goes to -1, 0.99 to 0, and 2 stays 2.
            Assert.Equal(new Vector3i(-1, 0, 2), Vector3i.Unity2MapPosition(new Vector3(-0.5f, 0.99f, 2f)));
        }

        [Fact]
        public void EqualPositionsFindTheSameDictionaryEntry()
        {
            var chunks = new Dictionary<Vector3i, string> { { new Vector3i(1, 2, 3), "a" } };

            // (0,2,3) plus Right gives a new value (1,2,3), which must hash and compare equal to
            // the stored key; this also pins Right as +1 on x.
            Assert.Equal("a", chunks[new Vector3i(0, 2, 3) + Vector3i.Right]);
        }

        [Fact]
        public void SideStepsMatchTheCardinalDirections()
        {
            var position = new Vector3i(5, 5, 5);

            // North is +z, West is -x and Bottom is -y; Bottom needs a cast to Vector3i before it
            // can be added.
            Assert.Equal(new Vector3i(5, 5, 6), position + CardinalDirections.North);
            Assert.Equal(new Vector3i(4, 5, 5), position + CardinalDirections.West);
            Assert.Equal(new Vector3i(5, 4, 5), position + (Vector3i)CardinalDirections.Bottom);
        }

        [Fact]
        public void ChunkPositionDropsTheHeight()
        {
            // The cast keeps x and z and drops y, so (3, 9, -4) gives (3, -4).
            Assert.Equal(new Vector2i(3, -4), (Vector2i)new Vector3i(3, 9, -4));
        }

        [Fact]
        public void BoundsAroundACenterIncludeBothEdges()
        {
            var bounds = new Bounds2i(new Vector2i(10, 10), 2);

            // Radius 2 around 10 spans 8 to 12 on each axis with both ends included, so the size
            // is 2 * 2 + 1 = 5 and 7 lies outside. Min (8,8) plus half the size ((2,2) by integer
            // division) gives the center back.
            Assert.Equal(new Vector2i(5, 5), bounds.Size);
            Assert.True(bounds.Contains(new Vector2i(8, 12)));
            Assert.False(bounds.Contains(new Vector2i(7, 10)));
            Assert.Equal(bounds.Min + bounds.Size / 2, new Vector2i(10, 10));
        }

        [Fact]
        public void SubstractListsThePositionsLeftBehind()
        {
            var old = new Bounds2i(new Vector2i(0, 0), new Vector2i(2, 2));
            var moved = new Bounds2i(new Vector2i(1, 0), new Vector2i(3, 2));
            // The list starts with a sentinel, and its absence afterwards shows Substract clears
            // the list before filling it.
            var result = new List<Vector2i> { new Vector2i(99, 99) };

            old.Substract(moved, ref result);

            // Old covers x 0..2 and moved covers x 1..3, so only the column x = 0, y 0..2 is left
            // behind, listed in y order.
            Assert.Equal(new[] { new Vector2i(0, 0), new Vector2i(0, 1), new Vector2i(0, 2) }, result);
        }

        [Fact]
        public void LookBoundsContainOnlyChunkletsWithinTheRadius()
        {
            // Radius 1 around height 4 covers heights 3 to 5, so y = 6 is out, while (1,5,-1) is
            // inside on every axis.
            var look = new Bounds3i(new Vector3i(0, 4, 0), 1);

            Assert.True(look.Contains(new Vector3i(1, 5, -1)));
            Assert.False(look.Contains(new Vector3i(0, 6, 0)));
        }

        [Fact]
        public void GridResizeKeepsItemsInsideBothBoundsAndDropsTheRest()
        {
            var grid = new Grid<string>(new Vector2i(0, 0), new Vector2i(2, 2), 3);
            grid.Set("kept", 2, 1);
            grid.Set("dropped", 0, 1);

            // Moving to x 1..3 keeps (2,1), which lies in both bounds, drops (0,1), which is now
            // outside, and leaves the new column x = 3 empty; the size stays 3 by 3 = 9.
            grid.Resize(new Bounds2i(new Vector2i(1, 0), new Vector2i(3, 2)));

            Assert.Equal("kept", grid.Get(2, 1));
            Assert.Null(grid.Get(0, 1));
            Assert.Null(grid.Get(3, 1));
            Assert.False(grid.IsCorrectIndex(0, 1));
            Assert.Equal(9, grid.Size);
        }

        [Fact]
        public void NightPeriodRunsThroughMidnight()
        {
            // The start is later in the day than the end, so the period wraps past midnight and
            // covers 20:00 to 04:00.
            var night = new TimeDatePeriod(new TimeDate(20, 0, 0), new TimeDate(4, 0, 0));

            Assert.True(night.Contains(new TimeDate(23, 0, 0)));
            Assert.True(night.Contains(new TimeDate(1, 0, 0)));
            Assert.False(night.Contains(new TimeDate(12, 0, 0)));
            // Midnight is 4 of the period's 8 hours in, giving 0.5, checked to 3 decimal places.
            Assert.Equal(0.5f, night.InverseLerp(new TimeDate(0, 0, 0)), 3);
        }

        [Fact]
        public void PoolHandsBackTheObjectPutIntoIt()
        {
            var pool = new InterfacePool<object>(null, 0, 2);
            var item = new object();

            pool.Put(item);

            // Get returns the very instance that was put, and leaves no free objects behind.
            Assert.Same(item, pool.Get());
            Assert.Equal(0, pool.FreeCount);
        }

        [Fact]
        public void PoolKeepsNoMoreThanItsLimit()
        {
            var pool = new InterfacePool<object>(null, 0, 2);

            // Three objects go into a pool whose last constructor argument is 2, and only two are
            // kept.
            pool.Put(new object());
            pool.Put(new object());
            pool.Put(new object());

            Assert.Equal(2, pool.FreeCount);
        }

        [Fact]
        public void MainThreadTasksWaitForTheFrameAndRunInOrderWithToHeadFirst()
        {
            var threads = new ThreadController();
            var order = new List<string>();
            threads.AddTaskToMainThread(() => order.Add("first"));
            threads.AddTaskToMainThread(() => order.Add("second"));
            // The last argument puts this task at the head, so it runs before the two tasks queued
            // earlier.
            threads.AddTask(() => order.Add("head"), Priority.MainThread, TaskType.Default, true);

            // Nothing runs when tasks are added; main-thread tasks wait for Update.
            Assert.Empty(order);
            threads.Update();

            Assert.Equal(new[] { "head", "first", "second" }, order);
            threads.Destroy();
        }

        [Fact]
        public void TasksAddedDuringAFrameRunNextFrame()
        {
            var threads = new ThreadController();
            var order = new List<string>();
            threads.AddTaskToMainThread(() =>
            {
                order.Add("now");
                // A task queued from inside a running task is held for the next Update rather than
                // run in the same pass.
                threads.AddTaskToMainThread(() => order.Add("later"));
            });

            threads.Update();
            Assert.Equal(new[] { "now" }, order);
            threads.Update();

            Assert.Equal(new[] { "now", "later" }, order);
            threads.Destroy();
        }

        [Fact]
        public void AnotherThreadQueueIsSpreadOverFrames()
        {
            var threads = new ThreadController();
            int ran = 0;
            // Five tasks more than the per-frame quota are queued, so one Update runs exactly the
            // quota and leaves 5 in the queue at AnotherQueueIndex.
            for (int i = 0; i < ThreadController.AnotherQueueTasksPerFrame + 5; i++)
            {
                threads.AddTaskToMainThread(() => ran++, false, TaskType.AnotherThreadQueue);
            }

            threads.Update();

            Assert.Equal(ThreadController.AnotherQueueTasksPerFrame, ran);
            Assert.Equal(5, threads.MainThreadQueue[ThreadController.AnotherQueueIndex].Count);
            threads.Destroy();
        }

        [Fact]
        public void WorkerRunsHigherPrioritiesFirstAndEqualOnesInOrder()
        {
            var threads = new ThreadController();
            var gate = new ManualResetEventSlim();
            var done = new CountdownEvent(4);
            var order = new List<string>();
            // The first task blocks on the gate while the other four are added, so all four are
            // waiting before any of them can be picked.
            threads.AddTask(() => gate.Wait(), Priority.Normal, TaskType.BuildChunklet);
            // The list is locked because these tasks run on worker threads.
            threads.AddTask(() => { lock (order) order.Add("normal 1"); done.Signal(); }, Priority.Normal, TaskType.BuildChunklet);
            threads.AddTask(() => { lock (order) order.Add("normal 2"); done.Signal(); }, Priority.Normal, TaskType.BuildChunklet);
            threads.AddTask(() => { lock (order) order.Add("high"); done.Signal(); }, Priority.High, TaskType.BuildChunklet);
            threads.AddTask(() => { lock (order) order.Add("highest"); done.Signal(); }, Priority.Highest, TaskType.BuildChunklet);

            gate.Set();

            Assert.True(done.Wait(5000));
            Assert.Equal(new[] { "highest", "high", "normal 1", "normal 2" }, order);
            threads.Destroy();
        }

        [Fact]
        public void ClearRemovesOnlyTheGivenKindOfTask()
        {
            var threads = new ThreadController();
            var order = new List<string>();
            threads.AddTaskToMainThread(() => order.Add("critical"), false, TaskType.Critical);
            threads.AddTaskToMainThread(() => order.Add("default"));

            // Only the Critical task is removed, and the Default task still runs on Update.
            threads.Clear(TaskType.Critical);
            threads.Update();

            Assert.Equal(new[] { "default" }, order);
            threads.Destroy();
        }

        [Fact]
        public void DestroyDropsWaitingTasks()
        {
            var threads = new ThreadController();
            var gate = new ManualResetEventSlim();
            int ran = 0;
            // This blocking task keeps the next Connection task waiting until after Destroy.
            threads.AddTask(() => gate.Wait(1000), Priority.Normal, TaskType.Connection);
            threads.AddTask(() => Interlocked.Increment(ref ran), Priority.Normal, TaskType.Connection);
            threads.AddTaskToMainThread(() => Interlocked.Increment(ref ran));

            // Destroy comes before the gate opens and before Update, so neither the waiting worker
            // task nor the main-thread task may run. The 50 ms sleep gives a worker time to run
            // anything that is left.
            threads.Destroy();
            gate.Set();
            threads.Update();
            Thread.Sleep(50);

            Assert.Equal(0, ran);
            Assert.Equal(0, threads.TasksCount);
        }
    }
}
