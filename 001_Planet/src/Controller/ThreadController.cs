using System;
using System.Collections.Generic;
using System.Threading;
using Planet.Enums.Thread;
using Planet.Tools;

namespace Planet.Controller
{
    /// <summary>
    /// Runs the client's tasks. Background tasks go to one worker thread per <see cref="TaskType"/>, so
    /// tasks of one kind run one at a time and in order while different kinds run side by side. Within
    /// a kind, a Highest task runs before any High task and a High task before any Normal one; tasks of
    /// equal priority run in the order they were added, except that toHead puts a task before the
    /// others of its priority.
    /// Main-thread tasks (<see cref="AddTaskToMainThread"/>, or <see cref="Priority.MainThread"/>) wait
    /// in <see cref="MainThreadQueue"/> until the host's frame calls <see cref="Update"/>.
    /// </summary>
    public class ThreadController : IThreadController
    {
        /// <summary>
        /// Index in <see cref="MainThreadQueue"/> of the tasks of every kind but AnotherThreadQueue.
        /// </summary>
        public const int MainQueueIndex = 0;

        /// <summary>
        /// Index in <see cref="MainThreadQueue"/> of the AnotherThreadQueue tasks.
        /// </summary>
        public const int AnotherQueueIndex = 1;

        /// <summary>
        /// How many AnotherThreadQueue tasks one frame runs at most; the rest wait for later frames,
        /// so a burst of them is spread out instead of stalling one frame.
        /// </summary>
        public const int AnotherQueueTasksPerFrame = 20;

        /// <summary>
        /// A queued task with the priority and kind it was added with.
        /// </summary>
        public class InputTask
        {
            public InputTask(Action task, Priority priority, TaskType type)
            {
                Task = task;
                Priority = priority;
                Type = type;
            }

            public Action Task { get; set; }

            public Priority Priority { get; private set; }

            public TaskType Type { get; private set; }
        }

        private readonly object _lock = new object();
        private readonly Dictionary<TaskType, Worker> _workers = new Dictionary<TaskType, Worker>();
        private readonly List<InputTask>[] _mainThreadQueue = { new List<InputTask>(), new List<InputTask>() };
        private readonly int _mainThreadId;
        private bool _destroyed;

        public ThreadController()
        {
            _mainThreadId = Thread.CurrentThread.ManagedThreadId;
        }

        public bool IsMainThread
        {
            get { return Thread.CurrentThread.ManagedThreadId == _mainThreadId; }
        }

        /// <summary>
        /// The number of background tasks waiting to run.
        /// </summary>
        public int TasksCount
        {
            get
            {
                lock (_lock)
                {
                    int count = 0;
                    foreach (Worker worker in _workers.Values)
                    {
                        count += worker.Count;
                    }

                    return count;
                }
            }
        }

        /// <summary>
        /// The waiting main-thread tasks: [0] every kind but AnotherThreadQueue, [1] AnotherThreadQueue.
        /// Lock on the list when changing it from another thread.
        /// </summary>
        public List<InputTask>[] MainThreadQueue
        {
            get { return _mainThreadQueue; }
        }

        public void AddTask(Action task, Priority priority = Priority.Normal, TaskType type = TaskType.Default, bool toHead = false)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }

            if (priority == Priority.MainThread)
            {
                AddTaskToMainThread(task, toHead, type);
                return;
            }

            lock (_lock)
            {
                if (_destroyed)
                {
                    return;
                }

                Worker worker;
                if (!_workers.TryGetValue(type, out worker))
                {
                    worker = new Worker(type);
                    _workers.Add(type, worker);
                    worker.Start();
                }

                worker.Add(new InputTask(task, priority, type), toHead);
            }
        }

        public void AddTaskToMainThread(Action task, bool toHead = false, TaskType taskType = TaskType.Default)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }

            List<InputTask> queue = _mainThreadQueue[QueueIndex(taskType)];
            lock (queue)
            {
                var inputTask = new InputTask(task, Priority.MainThread, taskType);
                if (toHead)
                {
                    queue.Insert(0, inputTask);
                }
                else
                {
                    queue.Add(inputTask);
                }
            }
        }

        public int TasksCountByPriority(Priority priority)
        {
            if (priority == Priority.MainThread)
            {
                return CountMainThreadTasks(null);
            }

            lock (_lock)
            {
                int count = 0;
                foreach (Worker worker in _workers.Values)
                {
                    count += worker.CountByPriority(priority);
                }

                return count;
            }
        }

        public int TasksCountByPriorityAndType(Priority priority, TaskType type)
        {
            if (priority == Priority.MainThread)
            {
                return CountMainThreadTasks(type);
            }

            lock (_lock)
            {
                Worker worker;
                return _workers.TryGetValue(type, out worker) ? worker.CountByPriority(priority) : 0;
            }
        }

        /// <summary>
        /// Removes the waiting tasks, background and main-thread, except those of the kinds in
        /// <see cref="TaskType.NotRemovableOnDisconnect"/>. A task already running finishes.
        /// </summary>
        public void Clear()
        {
            RemoveTasks(task => (task.Type & TaskType.NotRemovableOnDisconnect) == 0);
        }

        /// <summary>
        /// Removes the waiting tasks whose kind shares a flag with <paramref name="type"/>.
        /// </summary>
        public void Clear(TaskType type)
        {
            RemoveTasks(task => (task.Type & type) != 0);
        }

        /// <summary>
        /// Runs the waiting main-thread tasks; the host calls it once per frame on the main thread.
        /// Every task of queue [0] that was waiting when the frame began runs (tasks they add run next
        /// frame), then up to <see cref="AnotherQueueTasksPerFrame"/> tasks of queue [1].
        /// </summary>
        public void Update()
        {
            RunMainThreadTasks(_mainThreadQueue[MainQueueIndex], int.MaxValue);
            RunMainThreadTasks(_mainThreadQueue[AnotherQueueIndex], AnotherQueueTasksPerFrame);
        }

        /// <summary>
        /// Stops the workers and drops every waiting task. A worker that is running a task stops after
        /// it; Destroy may itself run as a task of a worker.
        /// </summary>
        public void Destroy()
        {
            List<Worker> workers;
            lock (_lock)
            {
                _destroyed = true;
                workers = new List<Worker>(_workers.Values);
                _workers.Clear();
            }

            foreach (Worker worker in workers)
            {
                worker.Stop();
            }

            foreach (List<InputTask> queue in _mainThreadQueue)
            {
                lock (queue)
                {
                    queue.Clear();
                }
            }

            foreach (Worker worker in workers)
            {
                worker.Join();
            }
        }

        private static int QueueIndex(TaskType type)
        {
            return type == TaskType.AnotherThreadQueue ? AnotherQueueIndex : MainQueueIndex;
        }

        private int CountMainThreadTasks(TaskType? type)
        {
            int count = 0;
            foreach (List<InputTask> queue in _mainThreadQueue)
            {
                lock (queue)
                {
                    foreach (InputTask task in queue)
                    {
                        if (type == null || task.Type == type.Value)
                        {
                            count++;
                        }
                    }
                }
            }

            return count;
        }

        private void RemoveTasks(Predicate<InputTask> match)
        {
            lock (_lock)
            {
                foreach (Worker worker in _workers.Values)
                {
                    worker.RemoveAll(match);
                }
            }

            foreach (List<InputTask> queue in _mainThreadQueue)
            {
                lock (queue)
                {
                    queue.RemoveAll(match);
                }
            }
        }

        private static void RunMainThreadTasks(List<InputTask> queue, int limit)
        {
            InputTask[] tasks;
            lock (queue)
            {
                int count = Math.Min(limit, queue.Count);
                tasks = queue.GetRange(0, count).ToArray();
                queue.RemoveRange(0, count);
            }

            for (int i = 0; i < tasks.Length; i++)
            {
                Run(tasks[i]);
            }
        }

        private static void Run(InputTask task)
        {
            if (task.Task == null)
            {
                return;
            }

            try
            {
                task.Task();
            }
            catch (Exception e)
            {
                SLogger.LogException(e);
            }
        }

        /// <summary>
        /// The thread and the waiting tasks of one task kind, one list per priority.
        /// </summary>
        private class Worker
        {
            private static readonly Priority[] Priorities = { Priority.Highest, Priority.High, Priority.Normal };

            private readonly List<InputTask>[] _queues = { new List<InputTask>(), new List<InputTask>(), new List<InputTask>() };
            private readonly Thread _thread;
            private bool _stopped;

            public Worker(TaskType type)
            {
                _thread = new Thread(Loop) { IsBackground = true, Name = "Planet " + type };
            }

            /// <summary>
            /// Waiting tasks; read under the owner's lock.
            /// </summary>
            public int Count
            {
                get
                {
                    lock (_queues)
                    {
                        return _queues[0].Count + _queues[1].Count + _queues[2].Count;
                    }
                }
            }

            public void Start()
            {
                _thread.Start();
            }

            public void Add(InputTask task, bool toHead)
            {
                lock (_queues)
                {
                    List<InputTask> queue = _queues[(int)task.Priority];
                    if (toHead)
                    {
                        queue.Insert(0, task);
                    }
                    else
                    {
                        queue.Add(task);
                    }

                    Monitor.Pulse(_queues);
                }
            }

            public int CountByPriority(Priority priority)
            {
                lock (_queues)
                {
                    return _queues[(int)priority].Count;
                }
            }

            public void RemoveAll(Predicate<InputTask> match)
            {
                lock (_queues)
                {
                    foreach (List<InputTask> queue in _queues)
                    {
                        queue.RemoveAll(match);
                    }
                }
            }

            public void Stop()
            {
                lock (_queues)
                {
                    _stopped = true;
                    foreach (List<InputTask> queue in _queues)
                    {
                        queue.Clear();
                    }

                    Monitor.PulseAll(_queues);
                }
            }

            public void Join()
            {
                if (Thread.CurrentThread != _thread && _thread.IsAlive)
                {
                    _thread.Join(1000);
                }
            }

            private void Loop()
            {
                while (true)
                {
                    InputTask task = null;
                    lock (_queues)
                    {
                        while (!_stopped && (task = TakeNext()) == null)
                        {
                            Monitor.Wait(_queues);
                        }

                        if (_stopped)
                        {
                            return;
                        }
                    }

                    Run(task);
                }
            }

            private InputTask TakeNext()
            {
                foreach (Priority priority in Priorities)
                {
                    List<InputTask> queue = _queues[(int)priority];
                    if (queue.Count > 0)
                    {
                        InputTask task = queue[0];
                        queue.RemoveAt(0);
                        return task;
                    }
                }

                return null;
            }
        }
    }
}
