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
