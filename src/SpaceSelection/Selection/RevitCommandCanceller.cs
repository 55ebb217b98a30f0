/*
 * Cancels a running Revit command by posting Escape through RevitKeyboard on a one-shot timer that
 * re-arms after each post. The delay grows by 50 ms each time (300, 350, 400 and so on), with at
 * most ten posts per Start, and Stop halts further posts.
 */
using System.Timers;

using SpaceSelection.Interop;

namespace SpaceSelection.Selection
{
    public class RevitCommandCanceller
    {
        private int escapeCount;
        private bool isStarted;
        private Timer timer;

        public bool IsStarted
        {
            get
            {
                return isStarted;
            }
        }

        /// <summary>
        /// Created lazily on first use; because AutoReset is false, each firing must restart the
        /// timer itself.
        /// </summary>
        private Timer TimerToCancelRevitCommandByPostingEscape
        {
            get
            {
                if (timer == null)
                {
                    timer = new Timer(300);
                    timer.AutoReset = false;

                    timer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
                }

                return timer;
            }
        }

        public RevitCommandCanceller()
        {
        }

        public void Start()
        {
            escapeCount = 0;
            TimerToCancelRevitCommandByPostingEscape.Interval = 300;
            // On a first Start isStarted is still false, so this direct call posts nothing and the
            // first Escape comes when the timer fires; after a Start with no Stop in between, it
            // posts at once.
            OnTimerElapsed(this, null);
            TimerToCancelRevitCommandByPostingEscape.Start();
            isStarted = true;
        }

        public void Stop()
        {
            TimerToCancelRevitCommandByPostingEscape.Stop();
            isStarted = false;
        }

        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Also keeps a firing that was already pending when Stop ran from posting.
            if (isStarted && escapeCount < 10)
            {
                RevitKeyboard.Instance.PostEscape();

                TimerToCancelRevitCommandByPostingEscape.Interval += 50;
                TimerToCancelRevitCommandByPostingEscape.Start();

                escapeCount++;
            }
        }
    }
}
