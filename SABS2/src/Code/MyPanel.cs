/*
 * Panel that defers its size-changed handling by posting the base handler to the UI message queue.
 */
using System;
using System.Windows.Forms;

namespace SABS2.Code
{
    public class MyPanel : Panel
    {
        protected override void OnSizeChanged(EventArgs e)
        {
            // BeginInvoke needs a window handle, so reading Handle creates it first.
            var forceHandleCreation = this.Handle;
            this.BeginInvoke((MethodInvoker)(() => ui(e)));
        }

        private void ui(EventArgs e)
        {
            base.OnSizeChanged(e);
        }
    }
}
