using System;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class StartRecConfirmControl : UserControl
    {
        public StartRecConfirmControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the settings, then starts recording; on the unit's OK the main window takes the
        /// recording layout.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (DiarogForm.Exchange(() => ConfigImportControl.WriteConfig() && SerialController.PortCommand("start-logging").Contains("OK"), "ログ記録の開始"))
            {
                MainForm.mainForm.AppModeSelect(AppMode.Logging);
            }
            ParentForm?.Dispose();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
