using System.Windows.Forms;
using System.ComponentModel;

partial class ColumnSelectionForm
{
    #region private members
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// ToolStrip
    /// </summary>
    private ToolStrip _toolStrip1;
    /// <summary>
    /// ToolStrip Button click all columns
    /// </summary>
    private ToolStripButton _ShowAll;
    /// <summary>
    /// ToolStrip Button reverse columns
    /// </summary>
    private ToolStripButton _Reverse;
    /// <summary>
    /// Column checked list box for items will be set to visible
    /// </summary>
    private CheckedListBox _ColumnChecker;
    /// <summary>
    /// bound lcGrid window TableColumnChooser
    /// </summary>
    private talterix.LCGrid _LCGrid;
    /// <summary>
    /// maximum height of formwindow
    /// </summary>
    private int _MaxHeight;
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Creates the controls of the form
    /// </summary>
    private void InitializeComponent()
    {
        _toolStrip1 = new ToolStrip();
        _ShowAll = new ToolStripButton();
        _Reverse = new ToolStripButton();
        _ColumnChecker = new CheckedListBox();
        _toolStrip1.SuspendLayout();
        SuspendLayout();
        // 
        // _toolStrip1
        // 
        _toolStrip1.Items.AddRange(new ToolStripItem[] { _ShowAll, _Reverse });
        _toolStrip1.Name = "_toolStrip1";
        _toolStrip1.TabIndex = 0;
        // 
        // _ShowAll
        // 
        _ShowAll.Name = "_ShowAll";
        _ShowAll.Text = "Show all";
        _ShowAll.Click += new System.EventHandler(_ShowAll_Click);
        // 
        // _Reverse
        // 
        _Reverse.Name = "_Reverse";
        _Reverse.Text = "Reverse";
        _Reverse.Click += new System.EventHandler(_Reverse_Click);
        // 
        // _ColumnChecker
        // 
        _ColumnChecker.CheckOnClick = true;
        _ColumnChecker.Dock = DockStyle.Fill;
        _ColumnChecker.IntegralHeight = false;
        _ColumnChecker.Name = "_ColumnChecker";
        _ColumnChecker.TabIndex = 1;
        _ColumnChecker.ItemCheck += new ItemCheckEventHandler(_ColumnChecker_ItemCheck);
        // 
        // ColumnSelectionForm
        // 
        ClientSize = new System.Drawing.Size(220, 300);
        Controls.Add(_ColumnChecker);
        Controls.Add(_toolStrip1);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        Name = "ColumnSelectionForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Columns";
        _toolStrip1.ResumeLayout(false);
        _toolStrip1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
