using System.Windows.Forms;

internal sealed partial class EditForm : Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private ToolStrip tsMain;
    private ToolStripButton btnSave;
    private ToolStripButton btnCancel;
    private DataGridView dgvRow;
    private BindingSource bsRow;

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
        this.components = new System.ComponentModel.Container();
        this.tsMain = new System.Windows.Forms.ToolStrip();
        this.btnSave = new System.Windows.Forms.ToolStripButton();
        this.btnCancel = new System.Windows.Forms.ToolStripButton();
        this.dgvRow = new System.Windows.Forms.DataGridView();
        this.bsRow = new System.Windows.Forms.BindingSource(this.components);
        this.tsMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvRow)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsRow)).BeginInit();
        this.SuspendLayout();
        // 
        // tsMain
        // 
        this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.btnSave,
        this.btnCancel});
        this.tsMain.Location = new System.Drawing.Point(0, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.Size = new System.Drawing.Size(640, 25);
        this.tsMain.TabIndex = 0;
        // 
        // btnSave
        // 
        this.btnSave.Name = "btnSave";
        this.btnSave.Text = "Opslaan";
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Text = "Annuleren";
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // dgvRow
        // 
        this.dgvRow.AllowUserToAddRows = false;
        this.dgvRow.AllowUserToDeleteRows = false;
        this.dgvRow.DataSource = this.bsRow;
        this.dgvRow.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvRow.Location = new System.Drawing.Point(0, 25);
        this.dgvRow.Name = "dgvRow";
        this.dgvRow.Size = new System.Drawing.Size(640, 95);
        this.dgvRow.TabIndex = 1;
        // 
        // frmEdit
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(640, 120);
        this.Controls.Add(this.dgvRow);
        this.Controls.Add(this.tsMain);
        this.KeyPreview = true;
        this.MinimizeBox = false;
        this.Name = "frmEdit";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Rij wijzigen";
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEdit_KeyDown);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvRow)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsRow)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
