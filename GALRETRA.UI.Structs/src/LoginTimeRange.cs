/*
 * A time-of-day window with change notification; a new instance opens at 07:00 and closes at 18:00
 * until it is edited.
 */
using GALRETRA.UI.CSS;
using System;

namespace GALRETRA.UI.Structs
{
    public class LoginTimeRange : BaseViewModel
    {
        TimeSpan startTime = new TimeSpan(7, 0, 0);
        public TimeSpan StartTime
        {
            get { return this.startTime; }
            set { this.Set(() => StartTime, ref this.startTime, value); }
        }

        TimeSpan endTime = new TimeSpan(18, 0, 0);
        public TimeSpan EndTime
        {
            get { return this.endTime; }
            set { this.Set(() => EndTime, ref this.endTime, value); }
        }
    }
}
