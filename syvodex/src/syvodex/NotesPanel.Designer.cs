namespace syvodex
{

    public sealed partial class NotesPanel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        // Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotesPanel));
            _picNotasAdvertencia = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(_picNotasAdvertencia)).BeginInit();
            SuspendLayout();
            // 
            // PicAdvertencia
            // 
            _picNotasAdvertencia.Image = (System.Drawing.Image)resources.GetObject("PicAdvertencia.Image");
            _picNotasAdvertencia.Location = new System.Drawing.Point(2, 2);
            _picNotasAdvertencia.Name = "PicAdvertencia";
            _picNotasAdvertencia.Size = new System.Drawing.Size(16, 16);
            _picNotasAdvertencia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _picNotasAdvertencia.TabIndex = 1;
            _picNotasAdvertencia.TabStop = false;
            // 
            // ZNotas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(255, 253, 213);
            Controls.Add(_picNotasAdvertencia);
            Name = "ZNotas";
            Size = new System.Drawing.Size(352, 150);
            Paint += new System.Windows.Forms.PaintEventHandler(ZNotas_Paint);
            ((System.ComponentModel.ISupportInitialize)(_picNotasAdvertencia)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.PictureBox _picNotasAdvertencia;
    }
}
