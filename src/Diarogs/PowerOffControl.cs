/*
 * Confirmation page for turning the unit off. Only a reply containing OK switches the main window
 * to unconnected mode, and the dialog closes in every case.
 */
using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class PowerOffControl : UserControl
    {
        public PowerOffControl()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (DiarogForm.Exchange(() => SerialController.PortCommand("power-off").Contains("OK"), "電源Off"))
            {
                MainForm.mainForm.AppModeSelect(AppMode.UnConnected);
            }
            ParentForm?.Dispose();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
