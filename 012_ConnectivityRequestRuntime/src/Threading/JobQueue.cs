namespace Connectivity.Request.Runtime.Threading
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Asynchronous Job Queue Mechanism.
    /// </summary>
    public class JobQueue
    {
        private Queue<Job> m_jobQueue = new Queue<Job>();
        private AutoResetEvent m_jobAvaliableEvent = new AutoResetEvent(initialState: false);
        private ManualResetEvent m_shutdownEvent = new ManualResetEvent(initialState: false);
        private ManualResetEvent m_shutdownCompleteEvent = new ManualResetEvent(initialState: false);

        /// <summary>
        /// Initializes a new instance of the <see cref="JobQueue"/> class.
        /// </summary>
        public JobQueue()
        {
            // A single pool thread processes jobs in submit order for the whole life of the queue.
            ThreadPool.QueueUserWorkItem(JobProcessor);
        }

        /// <summary>
        /// Submits the 'job' for execution.
        /// </summary>
        /// <param name="job">The job to submit. The job object has the job to execute.</param>
        public void Submit(Job job)
        {
            lock (this.m_jobQueue)
            {
                this.m_jobQueue.Enqueue(job);
            }

            // The event is set outside the lock; an AutoResetEvent merges several signals, which
            // is why the processor drains the whole queue on each wake.
            this.m_jobAvaliableEvent.Set();
        }

        /// <summary>
        /// Shuts down the job queue to stop it from executing jobs.
        /// </summary>
        public void Shutdown()
        {
            this.m_shutdownEvent.Set();
            // Blocks until the processor has drained the queue and left its loop; a second call
            // returns at once because the event stays set.
            this.m_shutdownCompleteEvent.WaitOne();
        }
        
        private void JobProcessor(object state)
        {
            EventWaitHandle[] allEvents = { this.m_jobAvaliableEvent, this.m_shutdownEvent };
            EventWaitHandle curEvent;

            do
            {
                int eventIdx = WaitHandle.WaitAny(allEvents);
                curEvent = allEvents[eventIdx];

                // The lock is held while jobs run, so Submit waits until the current batch
                // finishes.
                lock (this.m_jobQueue)
                {
                    while (this.m_jobQueue.Count > 0)
                    {
                        Job curJob = this.m_jobQueue.Dequeue();
                        try
                        {
                            curJob.Execute();
                        }
                        catch (System.Exception ex)
                        {
                            // A new processor is queued before rethrowing, so later jobs still run
                            // after one job fails.
                            ThreadPool.QueueUserWorkItem(JobProcessor);

                            // Let the thread crash
                            throw ex;
                        }
                    }
                }
            }
            while (curEvent != this.m_shutdownEvent);

            this.m_shutdownCompleteEvent.Set();
        }
    }
}
