namespace assistant_tool_v2.Diarogs
{
    partial class ChildSelectControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.instructLabel1 = new System.Windows.Forms.Label();
            this.portListBox = new System.Windows.Forms.ListBox();
            this.connectButton = new System.Windows.Forms.Button();
            this.connectionCanceleButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // instructLabel1
            // 
            this.instructLabel1.AutoSize = true;
            this.instructLabel1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.instructLabel1.Location = new System.Drawing.Point(18, 30);
            this.instructLabel1.Name = "instructLabel1";
            this.instructLabel1.Size = new System.Drawing.Size(276, 16);
            this.instructLabel1.TabIndex = 0;
            this.instructLabel1.Text = "接続する子機のポートを選択してください。";
            // 
            // portListBox
            // 
            this.portListBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.portListBox.ItemHeight = 16;
            this.portListBox.Location = new System.Drawing.Point(43, 62);
            this.portListBox.Name = "portListBox";
            this.portListBox.Size = new System.Drawing.Size(302, 132);
            this.portListBox.TabIndex = 1;
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(71, 210);
            this.connectButton.Margin = new System.Windows.Forms.Padding(71, 0, 0, 28);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(75, 23);
            this.connectButton.TabIndex = 2;
            this.connectButton.Text = "接続";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // connectionCanceleButton
            // 
            this.connectionCanceleButton.Location = new System.Drawing.Point(248, 210);
            this.connectionCanceleButton.Margin = new System.Windows.Forms.Padding(102, 0, 0, 28);
            this.connectionCanceleButton.Name = "connectionCanceleButton";
            this.connectionCanceleButton.Size = new System.Drawing.Size(75, 23);
            this.connectionCanceleButton.TabIndex = 3;
            this.connectionCanceleButton.Text = "キャンセル";
            this.connectionCanceleButton.UseVisualStyleBackColor = true;
            this.connectionCanceleButton.Click += new System.EventHandler(this.connectionCanceleButton_Click);
            // 
            // ChildSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.connectionCanceleButton);
            this.Controls.Add(this.connectButton);
            this.Controls.Add(this.portListBox);
            this.Controls.Add(this.instructLabel1);
            this.Name = "ChildSelectControl";
            this.Size = new System.Drawing.Size(394, 261);
            this.Load += new System.EventHandler(this.ChildSelectControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label instructLabel1;
        private System.Windows.Forms.ListBox portListBox;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Button connectionCanceleButton;
    }
}
