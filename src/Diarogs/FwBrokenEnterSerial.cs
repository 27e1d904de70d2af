/*
 * Takes the model number typed for a device whose firmware is broken, stores it in
 * MainForm.ModelNumber and moves the dialog to the firmware update page; input that does not match
 * shows a hint and puts focus back in the box.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class FwBrokenEnterSerial : UserControl
    {
        public FwBrokenEnterSerial()
        {
            InitializeComponent();
        }

        private void FwBrokenEnterSerial_Load(object sender, EventArgs e)
        {
            serialNumTextBox.Focus();
        }

        private void FwUpdateButton_Click(object sender, EventArgs e)
        {
            // Only the whole text in the SC-COK form passes; the underscore form is rejected here.
            if(Regex.IsMatch(serialNumTextBox.Text, @"^SC-COK\d{3}(-.*|)$"))
            {
                MainForm.ModelNumber = serialNumTextBox.Text;
                ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.FwUpdate);
                Dispose(true);
            }else
            {
                // Nothing is stored on a mismatch; for example, "sc-cok002" fails because the
                // pattern is case-sensitive.
                MessageBox.Show("型番は本体の表面中央にあるSC-から始まる文字列です。", "" ,MessageBoxButtons.OK, MessageBoxIcon.Information);
                serialNumTextBox.Focus();
            }
        }

        private void ConnectionCanceleButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
