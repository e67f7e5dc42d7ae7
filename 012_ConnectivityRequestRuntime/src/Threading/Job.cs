using System;

namespace Connectivity.Request.Runtime.Threading
{
    /// <summary>
    /// Defines logical units of work that need to be queued and execute 
    /// serially in a thread.
    /// </summary>
    public abstract class Job
    {
        #region Delegates

        /// <summary>
        /// Defines a method for work job completion routine.
        /// </summary>
        public delegate void JobCompletedHandler();

        /// <summary>
        /// Defines a method for work job percent completion routine.
        /// </summary>
        /// <param name="percentage">Indicates job percent complete.</param>
        public delegate void JobPercentCompleteHandler(int percentage);

        #endregion

        #region Privates

        private JobCompletedHandler m_jobCompleted;
        private JobPercentCompleteHandler m_jobPercentCompleted;

        #endregion

        #region Constructors & Destructor

        /// <summary>
        /// Initializes the job.
        /// </summary>
        /// <param name="completed">Job completed callback, otherwise null if is not needed.</param>
        /// <param name="percentComplete">Job percent complection callback, otherwise null if is not needed.</param>
        public Job(JobCompletedHandler completed, JobPercentCompleteHandler percentComplete)
        {
            m_jobCompleted = completed;
            m_jobPercentCompleted = percentComplete;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the work in thread.
        /// </summary>
        public void Execute()
        {
            try
            {
                // A null percent handler is passed through as is, so subclasses must check it
                // before calling.
                OnExecute(m_jobPercentCompleted);

                if (m_jobCompleted != null)
                    m_jobCompleted();
            }
            catch (Exception e)
            {
                // Rethrowing with throw e resets the exception's stack trace to this line.
                throw e;
            }
        }

        /// <summary>
        /// Executes the work job in thread.
        /// </summary>
        /// <param name="percentComplete">Allows to report percent complete.</param>
        protected abstract void OnExecute(JobPercentCompleteHandler percentComplete);

        #endregion
    }
}
