using System;
using System.Threading;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// Runs the action once after the last Delay call; each call restarts the wait. The action
    /// runs on a thread-pool thread.
    /// </summary>
    public class DelayAction
    {
        private readonly Timer timer;

        public DelayAction(Action action)
        {
            timer = new Timer(state => action(), null, Timeout.Infinite, Timeout.Infinite);
        }

        public void Delay(int millisecondsTimeout)
        {
            timer.Change(millisecondsTimeout, Timeout.Infinite);
        }
    }
}
