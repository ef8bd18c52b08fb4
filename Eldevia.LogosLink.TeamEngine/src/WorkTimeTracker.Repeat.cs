/*
 * Measures elapsed wall-clock time in UTC across start and pause cycles. Completed intervals build
 * up in a running total, and the current interval counts from its start time until paused.
 */
using System;

using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.TeamEngine
{
    public class WorkTimeTracker
    {
        internal WorkTimeTracker(Team tmOwner)
        {
            OwnerTeam = tmOwner;

            m_tsPrevious = TimeSpan.Zero;
        }

        public bool IsRecording => m_dtStart!=null;

        /// <summary>
        /// Example: 10 min recorded before a pause, resumed 5 min ago, gives 15 min.
        /// </summary>
        public TimeSpan WorkedTime => m_dtStart != null ? m_tsPrevious +(DateTime.UtcNow - m_dtStart.Value) : m_tsPrevious;

        public Team OwnerTeam {get;}

        internal void Start()
        {
            // A Start during recording folds the running interval into the total, so restarting
            // never drops time.
            if(IsRecording) m_tsPrevious = WorkedTime;
            m_dtStart =DateTime.UtcNow;
        }

        internal void Pause()
        {
            // Pausing twice does nothing the second time.
            if(!IsRecording) return;

            m_tsPrevious = WorkedTime;
            m_dtStart = null;
        }

        /// <summary>
        /// Clears both the running interval and the accumulated total.
        /// </summary>
        internal void Stop()
        {
            m_dtStart = null;
            m_tsPrevious = TimeSpan.Zero;
        }

        #region Private Fields - Independent Properties

        private TimeSpan m_tsPrevious;
        private DateTime? m_dtStart;

        #endregion

    }

}
