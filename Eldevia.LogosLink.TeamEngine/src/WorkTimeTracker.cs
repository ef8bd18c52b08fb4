/*
 * Measures elapsed wall-clock time in UTC as a closed total plus one open interval from m_dtStart,
 * which is null while paused. Start folds any open interval into the total before restarting,
 * Pause closes the interval, and Stop clears both.
 */
namespace Eldevia.LogosLink.TeamEngine;

    public class WorkTimeTracker
    {
        // Private fields
        private TimeSpan m_tsPrevious;
        private DateTime? m_dtStart;

        internal WorkTimeTracker(Team tmOwner)
        {
            OwnerTeam = tmOwner;
            m_tsPrevious = TimeSpan.Zero;
        }

        public bool IsRecording => m_dtStart.HasValue;

        public TimeSpan WorkedTime =>
            m_dtStart.HasValue ? m_tsPrevious + (DateTime.UtcNow - m_dtStart.Value) : m_tsPrevious;

        public Team OwnerTeam { get; }

        internal void Start()
        {
            if (IsRecording)
            {
                // For example, 10 min closed with a start 5 min ago becomes 15 min closed and a
                // new start now.
                m_tsPrevious = WorkedTime;
            }

            m_dtStart = DateTime.UtcNow;
        }

        internal void Pause()
        {
            if (!IsRecording)
            {
                // Pausing a tracker that is already paused changes nothing.
                return;
            }

            m_tsPrevious = WorkedTime;
            m_dtStart = null;
        }

        internal void Stop()
        {
            m_dtStart = null;
            m_tsPrevious = TimeSpan.Zero;
        }
    }
