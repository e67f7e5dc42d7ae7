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

                // The lock is held only while a job is taken from the queue, so Submit does not
                // wait for running jobs.
                while (true)
                {
                    Job curJob;
                    lock (this.m_jobQueue)
                    {
                        if (this.m_jobQueue.Count == 0)
                        {
                            break;
                        }

                        curJob = this.m_jobQueue.Dequeue();
                    }

                    try
                    {
                        curJob.Execute();
                    }
                    catch (System.Exception)
                    {
                        // A new processor is queued and woken before this one ends, so later jobs
                        // still run after one job fails.
                        ThreadPool.QueueUserWorkItem(JobProcessor);
                        this.m_jobAvaliableEvent.Set();

                        // Let this processor end
                        return;
                    }
                }
            }
            while (curEvent != this.m_shutdownEvent);

            this.m_shutdownCompleteEvent.Set();
        }
    }
}
