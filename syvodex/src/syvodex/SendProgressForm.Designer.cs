namespace syvodex
{
    sealed partial class SendProgressForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _pnlMain = new System.Windows.Forms.Panel();
            _llReport = new System.Windows.Forms.LinkLabel();
            _lblMessage = new System.Windows.Forms.Label();
            _pnlMain.SuspendLayout();
            SuspendLayout();
            // 
            // pnlMain
            // 
            _pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _pnlMain.Controls.Add(_llReport);
            _pnlMain.Controls.Add(_lblMessage);
            _pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnlMain.Location = new System.Drawing.Point(0, 0);
            _pnlMain.Name = "ZpnlMain";
            _pnlMain.Size = new System.Drawing.Size(325, 70);
            _pnlMain.TabIndex = 0;
            // 
            // llReport
            // 
            _llReport.AutoSize = true;
            _llReport.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            _llReport.Location = new System.Drawing.Point(136, 47);
            _llReport.Name = "ZllReport";
            _llReport.Size = new System.Drawing.Size(48, 13);
            _llReport.TabIndex = 1;
            _llReport.TabStop = true;
            _llReport.Text = "Ver más";
            _llReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_llReport_LinkClicked);
            // 
            // lblMessage
            // 
            _lblMessage.Location = new System.Drawing.Point(3, 28);
            _lblMessage.Name = "ZlblMessage";
            _lblMessage.Size = new System.Drawing.Size(317, 15);
            _lblMessage.TabIndex = 0;
            _lblMessage.Text = "Enviando información...";
            _lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // WenviarInformacionaoe
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(325, 70);
            ControlBox = false;
            Controls.Add(_pnlMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "ZWenviarInformacionaoe";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "ZWenviarInformacionaoe";
            _pnlMain.ResumeLayout(false);
            _pnlMain.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.Label _lblMessage;
        private System.Windows.Forms.LinkLabel _llReport;
    }
}
