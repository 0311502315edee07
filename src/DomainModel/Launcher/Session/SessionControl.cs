using System;
using DomainModel.Launcher.Acesso;

namespace DomainModel.Launcher.Session
{
    /// <summary>
    /// A user's launcher session, from login to the closing of the modules screen
    /// </summary>
    public class SessionControl
    {
        protected SessionControl()
        {
        }

        public SessionControl(User user)
        {
            User = user;
            Key = Guid.NewGuid().ToString();
            Machine = Environment.MachineName;
            StartTime = DateTime.Now;
        }

        public virtual int Id { get; protected set; }
        public virtual User User { get; protected set; }

        /// <summary>
        /// The key that the modules receive as /data:key
        /// </summary>
        public virtual string Key { get; protected set; }
        public virtual string Machine { get; protected set; }
        public virtual DateTime StartTime { get; protected set; }
        public virtual DateTime? EndTime { get; protected set; }
        public virtual int? CloseReason { get; protected set; }

        public virtual void Close(int reason)
        {
            EndTime = DateTime.Now;
            CloseReason = reason;
        }
    }
}
