// Stand-in for the game's script hook: the script base class. The host constructs a script and
// raises its Tick every frame; here the example or a test plays the host and calls RaiseTick.
using System;
using System.Windows.Forms;

namespace GTA
{
    public abstract class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyUp;

        /// <summary>The host's part: one frame.</summary>
        public void RaiseTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }
    }
}
