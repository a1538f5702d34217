using System;
using System.Threading;
using System.Windows.Forms;

namespace SyteZa.Tests
{
    /// <summary>
    /// Mono posts every Windows Forms await to the thread of the process's first such context, which an
    /// earlier test may have made; this context posts them to the thread of the control given (a new one
    /// of the current thread by default) instead.
    /// </summary>
    class ControlContext : SynchronizationContext
    {
        readonly Control pump;

        public ControlContext(Control pump = null)
        {
            this.pump = pump ?? new Control();
            this.pump.CreateControl();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            try
            {
                pump.BeginInvoke(d, state);
            }
            catch (Exception)
            {
                // The run has ended: what it left pending is dropped.
            }
        }

        public override void Send(SendOrPostCallback d, object state) => pump.Invoke(d, state);

        public override SynchronizationContext CreateCopy() => this;
    }
}
