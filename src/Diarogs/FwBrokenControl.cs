/*
 * Offers two choices when the device answers with the bootloader prompt: go on to entering the
 * model number, which swaps the dialog page and disposes this control, or close the dialog.
 */
using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class FwBrokenControl : UserControl
    {
        public FwBrokenControl()
        {
            InitializeComponent();
        }

        private void fwUpdateButton_Click(object sender, EventArgs e)
        {
            ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.FwBrokenEnterSerial);
            Dispose(true);
        }

        private void connectionCanceleButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
