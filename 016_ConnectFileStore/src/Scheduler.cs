using System;
using System.Collections.Generic;

namespace Connect.Scheduler
{
    /// <summary>
    /// A background job of the content service: an id, a description, a priority, its creation
    /// time and string properties that describe the work. Part 012's JobQueue runs it.
    /// </summary>
    public abstract class Job : Connectivity.Request.Runtime.Threading.Job
    {
        public enum JobPriority
        {
            Low,
            Normal,
            High
        }

        protected Job(JobPriority priority, string description)
            : this(Guid.NewGuid(), description, priority, DateTime.UtcNow, new Dictionary<string, string>())
        {
        }

        protected Job(Guid id, string description, JobPriority priority, DateTime createTime, Dictionary<string, string> properties)
            : base(null, null)
        {
            Id = id;
            Description = description;
            Priority = priority;
            CreateTime = createTime;
            Properties = properties ?? new Dictionary<string, string>();
        }

        public Guid Id { get; private set; }
        public string Description { get; private set; }
        public JobPriority Priority { get; private set; }
        public DateTime CreateTime { get; private set; }
        public Dictionary<string, string> Properties { get; private set; }

        protected abstract void OnExecute();

        protected sealed override void OnExecute(JobPercentCompleteHandler percentComplete)
        {
            OnExecute();
        }
    }
}
