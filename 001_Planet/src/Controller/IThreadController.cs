/*
 * Declares a task queue controller. Tasks are added with a priority and a type, which default to
 * Normal and Default, and can go toward the head. Tasks can be counted in total, by priority, or
 * by priority and type, and cleared entirely or by type. Separate calls add a task straight to the
 * main thread, expose the main-thread queue as an array of task lists, and tear the controller
 * down.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Planet.Enums.Thread;
using UnityEngine;
using ThreadPriority = System.Threading.ThreadPriority;

namespace Planet.Controller
{
    public interface IThreadController
    {
        bool IsMainThread { get; }

        void AddTask(System.Action task, Priority priority = Priority.Normal, TaskType type = TaskType.Default, bool toHead = false);

        int TasksCount { get; }

        int TasksCountByPriorityAndType(Priority priority, TaskType type);

        List<ThreadController.InputTask>[] MainThreadQueue { get; }

        int TasksCountByPriority(Priority priority);

        void Clear();

        void Clear(TaskType type);

        void AddTaskToMainThread(System.Action task, bool toHead = false, TaskType taskType = TaskType.Default);

        void Destroy();
    }
}
