/*
 * A task record whose constructor fills in defaults: a fresh GUID string as the Id, the Open
 * state, and the current UTC time.
 */
using System;

namespace Utility.Models
{
    public class Task
    {
        public virtual string Id { get; set; }
        public virtual string Title { get; set; }
        public virtual string Description { get; set; }
        public virtual DateTime CreationTime { get; set; }
        public virtual TaskState State { get; set; }
        public virtual PersonOne AssignedTo { get; set; }
        public virtual DateTime CreationDate { get; set; }
        public virtual DateTime UpdatedDate { get; set; }
        /// <summary>
        /// The constructor leaves CreationDate and UpdatedDate unset, so both stay at
        /// DateTime.MinValue until they are assigned.
        /// </summary>
        public Task()
        {
            this.CreationTime = DateTime.UtcNow;
            this.State = TaskState.Open;
            this.Id = Guid.NewGuid().ToString();
        }
    }
}
