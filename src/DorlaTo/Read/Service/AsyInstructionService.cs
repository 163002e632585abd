/*
 * Queues delegate pairs with a parameter and runs them one at a time, oldest first, on a
 * BackgroundWorker thread. AddInstruction appends to a shared list under a lock. Run starts a
 * worker only while no worker is marked as running. The worker empties the list and then marks
 * itself finished, so a later Run starts a new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;

namespace DorlaTo.Read.Service
{
    public class AsyInstruction
    {
        /// <summary>
        /// Called first, with the worker as sender and with Param; if it is null, the call throws,
        /// which is caught and logged, and the completion delegate is skipped.
        /// </summary>
        public DlgtInstructionFunc InstructionFunc { get; set; }
        /// <summary>
        /// Optional; invoked with the same sender and Param only after InstructionFunc returns
        /// without throwing.
        /// </summary>
        public DlgtInstructionFunc InstructionCompletedFunc { get; set; }
        public object Param { get; set; }
    }
    public static class AsyInstructionService
    {
        private static ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Guards the Instructions list; instructionTaskLock below is held while each instruction
        /// runs.
        /// </summary>
        private static readonly object instructionsLock = new object();
        private static readonly object instructionTaskLock = new object();
        private static List<AsyInstruction> Instructions = new List<AsyInstruction>();
        private static bool appOver = false;
        /// <summary>
        /// True while no worker is draining the queue; it starts true so the first Run launches
        /// one.
        /// </summary>
        private static bool workThredOver = true;

        public static void Run()
        {
            if (workThredOver)
            {
                // Cleared before the worker starts, so a later Run sees false and does not start a
                // second worker.
                workThredOver = false;
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Only enqueues; nothing runs until Run is called, and items added after the worker has
        /// emptied the list wait for the next Run.
        /// </summary>
        public static void AddInstruction(DlgtInstructionFunc instructionFunc, DlgtInstructionFunc instructionCompletedFunc, object param)
        {
            AsyInstruction item = new AsyInstruction()
            {
                InstructionFunc = instructionFunc,
                InstructionCompletedFunc = instructionCompletedFunc,
                Param = param
            };
            lock (instructionsLock)
            {
                Instructions.Add(item);
            }
        }
        /// <summary>
        /// Removes and returns the oldest item, or null when the list is empty.
        /// </summary>
        private static AsyInstruction FetchInstruction()
        {
            lock (instructionsLock)
            {
                if (Instructions.Count == 0)
                    return null;
                AsyInstruction ret = Instructions[0];
                Instructions.RemoveAt(0);
                return ret;
            }
        }

        static void bw_DoWork(object sender, DoWorkEventArgs e)
        {

            while (true)
            {
                AsyInstruction ins = FetchInstruction();
                // An empty queue ends the worker instead of waiting; if appOver is true, the
                // fetched item is dropped without running.
                if (ins == null || appOver)
                {
                    break;
                }
                lock (instructionTaskLock)
                {
                    try
                    {
                        ins.InstructionFunc(sender, ins.Param);
                        if (ins.InstructionCompletedFunc != null)
                        {
                            ins.InstructionCompletedFunc(sender, ins.Param);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged, and the loop goes on to the next
                        // instruction.
                        _logger.InfoFormat("执行 insturction 任务失败: {0}", ex.Message);
                    }
                }
            }
            // Reset so that a later Run can start a fresh worker.
            workThredOver = true;
        }
    }
}
