using talterix;

namespace syvodex
{
    sealed partial class EmployeeSelector
    {

        private System.ComponentModel.IContainer components = null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeSelector));
            _ToolStrip = new System.Windows.Forms.ToolStrip();
            _tbtnOK = new System.Windows.Forms.ToolStripButton();
            _tbtnCancel = new System.Windows.Forms.ToolStripButton();
            _LCGrid = new LCGrid();
            _ToolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // ToolStrip
            // 
            _ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _tbtnOK, _tbtnCancel });
            _ToolStrip.Location = new System.Drawing.Point(0, 0);
            _ToolStrip.Name = "ToolStrip";
            _ToolStrip.Size = new System.Drawing.Size(453, 25);
            _ToolStrip.TabIndex = 0;
            _ToolStrip.Text = "ToolStrip";
            // 
            // tbtnOK
            // 
            _tbtnOK.Image = (System.Drawing.Image)resources.GetObject("ZTbtnOK.Image");
            _tbtnOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            _tbtnOK.Name = "ZTbtnOK";
            _tbtnOK.Size = new System.Drawing.Size(43, 22);
            _tbtnOK.Text = "&OK";
            _tbtnOK.Click += new System.EventHandler(ztbtnOK_Click);
            // 
            // tbtnCancel
            // 
            _tbtnCancel.Image = (System.Drawing.Image)resources.GetObject("ZTbtnCancel.Image");
            _tbtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            _tbtnCancel.Name = "ZTbtnCancel";
            _tbtnCancel.Size = new System.Drawing.Size(51, 22);
            _tbtnCancel.Text = "&Cancel";
            _tbtnCancel.Click += new System.EventHandler(ztbtnCancel_Click);
            // 
            // LCGrid
            // 
            _LCGrid.AllowInsertKeyForSelectRows = false;
            _LCGrid.AllowRowHeaderClickForSelectRows = true;
            _LCGrid.AllowSelectRows = false;
            _LCGrid.AllowSpaceBarKeyForSelectRows = false;
            _LCGrid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
            _LCGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            _LCGrid.FullText = false;
            _LCGrid.InterlockingSignal = null;
            _LCGrid.Location = new System.Drawing.Point(0, 25);
            _LCGrid.Name = "ZLCGrid";
            _LCGrid.PrimaryGUIDKeyName = "ANIO";
            _LCGrid.Size = new System.Drawing.Size(453, 281);
            _LCGrid.TabIndex = 1;
            _LCGrid.VisibleFullTextButton = true;
            _LCGrid.VisibleSearchColumnCaption = true;
            // 
            // VSelectorMeses
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(453, 306);
            Controls.Add(_LCGrid);
            Controls.Add(_ToolStrip);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "ZVSelectorMeses";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Selección del empleado";
            Load += new System.EventHandler(zEmployeeSelector_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(zEmployeeSelector_KeyDown);
            _ToolStrip.ResumeLayout(false);
            _ToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.ToolStrip _ToolStrip;
        private System.Windows.Forms.ToolStripButton _tbtnOK;
        private System.Windows.Forms.ToolStripButton _tbtnCancel;
        private LCGrid _LCGrid;
        private System.Windows.Forms.BindingSource _bindingSource;
        private EmployeeSearch _seleccion;
    }
}
