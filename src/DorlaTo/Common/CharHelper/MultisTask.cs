/*
 * Chooses how to run work by machine size. TaskHandler starts the action on the thread pool when
 * the machine has at least the given processor count, and otherwise runs it inline on the caller.
 * TaskLowestHandler always starts a dedicated background thread at the chosen priority.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace DorlaTo.Common.CharHelper
{
    public static class MultisTask
    {
        /// <summary>
        /// 多线程任务的处理方法
        /// </summary>
        /// <param name="processorCount">处理器数量</param>
        /// <param name="task">任务内容</param>
        public static void TaskHandler(int processorCount, Action task)
        {
            if (CanUseTask(processorCount))
            {
                // Returns without waiting, so the caller can't assume the task has finished.
                Task.Factory.StartNew(task);
            }
            else
            {
                task();
            }
        }   

        /// <summary>
        /// 是否能使用异步任务
        /// </summary>
        /// <param name="processorCount">处理器数量</param>
        /// <returns>true/false</returns>
        public static bool CanUseTask(int processorCount)
        {
            return Environment.ProcessorCount >= processorCount;
        }


        /// <summary>
        /// 线程优先级，最低的线程处理
        /// </summary>
        /// <param name="action"></param>
        /// <param name="priority">默认为最低的线程处理</param>
        public static void TaskLowestHandler(Action action, ThreadPriority priority = ThreadPriority.Lowest)
        {
            Thread task = new Thread(action.Invoke);
            task.Priority = priority;
            // A background thread doesn't keep the process alive after the foreground threads
            // exit.
            task.IsBackground = true;
            task.Start();
        }
    }
}
