/*
 * First page of the connect dialog. It lists the serial ports when it loads, stores the chosen
 * name in SerialController.PortName, asks the parent DiarogForm to add the connection sequence
 * page, and then disposes itself.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace assistant_tool_v2.Diarogs
{
    public partial class ChildSelectControl : UserControl
    {
        public ChildSelectControl()
        {
            InitializeComponent();
        }

        private void ChildSelectControl_Load(object sender, EventArgs e)
        {
            // With no ports the list stays empty, so connecting is refused.
            portListBox.Items.AddRange(SerialPort.GetPortNames());
        }

        /// <summary>
        /// Takes the chosen port and shows the connection sequence, then disposes this page.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e)
        {
            if (portListBox.SelectedItem == null)
            {
                MessageBox.Show("接続するポートを選択してください。", "子機選択", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            SerialController.PortName = (string)portListBox.SelectedItem;
            ((DiarogForm)ParentForm).ShowPage(DialogPageIndex.ConnectionSequence);
            // Disposing removes this page and leaves the sequence page that was just added.
            Dispose(true);
        }

        private void connectionCanceleButton_Click(object sender, EventArgs e)
        {
            ParentForm?.Dispose();
        }
    }
}
