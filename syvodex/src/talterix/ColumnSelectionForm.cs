using System;
using System.Windows.Forms;

sealed partial class ColumnSelectionForm : Form 
{
    #region constructor
    /// <summary>
    /// Constructor
    /// </summary>
    public ColumnSelectionForm( talterix.LCGrid aLCGrid, int aMaxHeight)
    {
        // The designer-created controls must exist before the grid is stored and InitMe runs.
        InitializeComponent();
        // The grid is assigned before InitMe is called, so _LCGrid is already set while it runs.
        _LCGrid = aLCGrid;
        InitMe(aMaxHeight);
    }
    #endregion

    #region private methods
    /// <summary>
    /// Lists the columns of the grid, checked when visible, and keeps the form no taller than
    /// aMaxHeight
    /// </summary>
    private void InitMe(int aMaxHeight)
    {
        _MaxHeight = aMaxHeight;
        MaximumSize = new System.Drawing.Size(0, _MaxHeight);
        _ColumnChecker.DisplayMember = "Caption";
        foreach (DataGridViewColumn column in _LCGrid.dgwMain.Columns)
        {
            ColumnCheckObject item = new ColumnCheckObject();
            item.Name = column.Name;
            item.Caption = column.HeaderText;
            item.Index = column.Index;
            _ColumnChecker.Items.Add(item, column.Visible);
        }
    }

    /// <summary>
    /// Shows or hides the column at once when it is checked or unchecked
    /// </summary>
    private void _ColumnChecker_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        ColumnCheckObject item = (ColumnCheckObject)_ColumnChecker.Items[e.Index];
        _LCGrid.dgwMain.Columns[item.Index].Visible = e.NewValue == CheckState.Checked;
    }

    /// <summary>
    /// Checks every column
    /// </summary>
    private void _ShowAll_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < _ColumnChecker.Items.Count; i++)
            _ColumnChecker.SetItemChecked(i, true);
    }

    /// <summary>
    /// Turns every check over
    /// </summary>
    private void _Reverse_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < _ColumnChecker.Items.Count; i++)
            _ColumnChecker.SetItemChecked(i, !_ColumnChecker.GetItemChecked(i));
    }
    #endregion

    #region dispose
    /// <summary>
    /// Dispose
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components stays null when the designer added no components, so it is checked first.
        if (disposing && (components != null))
            components.Dispose();

        // This must always run, even when disposing is false, so the base form releases its handle
        // and child controls.
        base.Dispose(disposing);
    }

    #endregion

    #region ColumnCheckObject
    /// <summary>
    /// Container for table columns management for visibility or order in <see cref="ColumnSelectionForm"/>
    /// </summary>
    private struct ColumnCheckObject 
    {
        #region private members
        /// <summary>
        /// see <see cref="Name"/>
        /// </summary>
        private string _Name;
        /// <summary>
        /// see <see cref="Caption"/>
        /// </summary>
        private string _Caption;
        /// <summary>
        /// see <see cref="Index"/>
        /// </summary>
        private int _Index;
        #endregion

        #region public properties
        /// <summary>
        /// Name of object
        /// </summary>
        public string Name { get { return _Name; } set { _Name = value; } }

        /// <summary>
        /// Caption for object
        /// </summary>
        public string Caption { get { return _Caption; } set { _Caption = value; } }

        /// <summary>
        /// Index of table column from data column
        /// </summary>
        public int Index { get { return _Index; } set { _Index = value; } }

        #endregion
    }
    #endregion
}
