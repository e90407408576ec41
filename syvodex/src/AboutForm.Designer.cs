using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class AboutForm : Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private ToolStrip tsMain;
    private ToolStripButton btnSave;
    private ToolStripButton btnOpenErrorFile;
    private Panel panel1;
    private Label lblMsg;
    private Label lblTop1;
    private Label lblTop2;
    private PictureBox pctBox;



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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        this.tsMain = new System.Windows.Forms.ToolStrip();
        this.btnSave = new System.Windows.Forms.ToolStripButton();
        this.btnOpenErrorFile = new System.Windows.Forms.ToolStripButton();
        this.panel1 = new System.Windows.Forms.Panel();
        this.pctBox = new System.Windows.Forms.PictureBox();
        this.lblMsg = new System.Windows.Forms.Label();
        this.lblTop1 = new System.Windows.Forms.Label();
        this.lblTop2 = new System.Windows.Forms.Label();
        this.tsMain.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pctBox)).BeginInit();
        this.SuspendLayout();
        // 
        // tsMain
        // 
        this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.btnSave,
        this.btnOpenErrorFile});
        this.tsMain.Location = new System.Drawing.Point(0, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.Size = new System.Drawing.Size(448, 25);
        this.tsMain.TabIndex = 0;
        this.tsMain.Text = "toolStrip1";
        // 
        // btnSave
        // 
        this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
        this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(57, 22);
        this.btnSave.Text = "Opslaan";
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // btnOpenErrorFile
        // 
        this.btnOpenErrorFile.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenErrorFile.Image")));
        this.btnOpenErrorFile.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnOpenErrorFile.Name = "btnOpenErrorFile";
        this.btnOpenErrorFile.Size = new System.Drawing.Size(111, 22);
        this.btnOpenErrorFile.Text = "Open foutbestand";
        this.btnOpenErrorFile.Click += new System.EventHandler(this.btnOpenErrorFile_Click);
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.White;
        this.panel1.Controls.Add(this.pctBox);
        this.panel1.Controls.Add(this.lblMsg);
        this.panel1.Controls.Add(this.lblTop1);
        this.panel1.Controls.Add(this.lblTop2);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 25);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(448, 237);
        this.panel1.TabIndex = 1;
        // 
        // pctBox
        // 
        this.pctBox.Image = ((System.Drawing.Image)(resources.GetObject("pctBox.Image")));
        this.pctBox.Location = new System.Drawing.Point(8, 10);
        this.pctBox.Name = "pctBox";
        this.pctBox.Size = new System.Drawing.Size(32, 32);
        this.pctBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pctBox.TabIndex = 3;
        this.pctBox.TabStop = false;
        // 
        // lblMsg
        // 
        this.lblMsg.Location = new System.Drawing.Point(98, 28);
        this.lblMsg.Name = "lblMsg";
        this.lblMsg.Size = new System.Drawing.Size(340, 200);
        this.lblMsg.TabIndex = 2;
        this.lblMsg.Text = "label3";
        // 
        // lblTop1
        // 
        this.lblTop1.AutoSize = true;
        this.lblTop1.Location = new System.Drawing.Point(46, 28);
        this.lblTop1.Name = "lblTop1";
        this.lblTop1.Size = new System.Drawing.Size(53, 13);
        this.lblTop1.TabIndex = 1;
        this.lblTop1.Text = "label2";
        // 
        // lblTop2
        // 
        this.lblTop2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblTop2.ForeColor = System.Drawing.Color.SteelBlue;
        this.lblTop2.Location = new System.Drawing.Point(46, 12);
        this.lblTop2.Name = "lblTop2";
        this.lblTop2.Size = new System.Drawing.Size(390, 16);
        this.lblTop2.TabIndex = 0;
        this.lblTop2.Text = "label1";
        // 
        // frmMsgDlg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(448, 262);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.tsMain);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmMsgDlg";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Let op";
        this.Load += new System.EventHandler(this.frmMsgDlg_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMsgDlg_KeyDown);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pctBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
