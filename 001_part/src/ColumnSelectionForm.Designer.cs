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
}
