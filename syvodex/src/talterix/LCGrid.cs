using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace talterix
{
    /// <summary>
    /// Grid with a search box that filters its rows on the search column, a full-text button and a
    /// column chooser
    /// </summary>
    /// <remarks>
    /// implements events:
    /// <list type="ScrollDataChanged"> is fired when the rows shown change</list>
    /// </remarks>
    partial class LCGrid : UserControl
    {
        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public LCGrid()
        {
            InitializeComponent();
        }
        #endregion

        #region public events
        /// <summary>
        /// Fired when the rows shown change: after the data is bound and after each search
        /// </summary>
        public event EventHandler ScrollDataChanged;
        #endregion

        #region public properties
        /// <summary>
        /// Back colour of the selection in the grid
        /// </summary>
        public Color CustomBackColorSelection
        {
            get { return dgwMain.DefaultCellStyle.SelectionBackColor; }
            set { dgwMain.DefaultCellStyle.SelectionBackColor = value; }
        }

        /// <summary>
        /// Search the text anywhere in the search column instead of at its start
        /// </summary>
        public bool FullText
        {
            get { return _FullTextButton.Checked; }
            set { _FullTextButton.Checked = value; }
        }

        /// <summary>
        /// Shows the button that toggles <see cref="FullText"/>
        /// </summary>
        public bool VisibleFullTextButton
        {
            get { return _FullTextButton.Available; }
            set { _FullTextButton.Available = value; }
        }

        /// <summary>
        /// Shows the caption of the search column
        /// </summary>
        public bool VisibleSearchColumnCaption
        {
            get { return _SearchCaption.Available; }
            set { _SearchCaption.Available = value; }
        }

        public bool AllowSelectRows { get; set; }

        public bool AllowInsertKeyForSelectRows { get; set; }

        public bool AllowSpaceBarKeyForSelectRows { get; set; }

        public bool AllowRowHeaderClickForSelectRows { get; set; }

        public string PrimaryGUIDKeyName { get; set; }

        public string InterlockingSignal { get; set; }
        #endregion

        #region public methods
        /// <summary>
        /// Adds a text column bound to the data field aName
        /// </summary>
        public void AddColumn(string aName, string aCaption, bool aVisible, int aWidth)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = aName;
            column.DataPropertyName = aName;
            column.HeaderText = aCaption;
            column.Visible = aVisible;
            column.Width = aWidth;
            dgwMain.Columns.Add(column);
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Escape in the search box is handed to it before the form sees the key
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && _SearchBox.Focused)
            {
                _SearchBox.OnEscape();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region private methods
        /// <summary>
        /// The column of the current cell, or the first visible column before there is one
        /// </summary>
        private DataGridViewColumn SearchColumn()
        {
            if (dgwMain.CurrentCell != null)
                return dgwMain.Columns[dgwMain.CurrentCell.ColumnIndex];
            return dgwMain.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
        }

        /// <summary>
        /// Filters the bound rows on the search column with the text of the search box, taken
        /// literally
        /// </summary>
        private void Search()
        {
            BindingSource source = dgwMain.DataSource as BindingSource;
            DataGridViewColumn column = SearchColumn();
            if (source == null || column == null)
                return;

            if (_SearchBox.Text.Length == 0)
                source.RemoveFilter();
            else
                source.Filter = string.Format("Convert([{0}], 'System.String') LIKE '{1}{2}*'",
                    column.DataPropertyName.Replace(@"\", @"\\").Replace("]", @"\]"), FullText ? "*" : "", Literal(_SearchBox.Text));
            OnScrollDataChanged();
        }

        /// <summary>
        /// The text for a LIKE pattern: quotes doubled, wildcards and brackets put between brackets
        /// </summary>
        private static string Literal(string aText)
        {
            StringBuilder literal = new StringBuilder();
            foreach (char c in aText)
            {
                if (c == '\'')
                    literal.Append("''");
                else if ("*%[]".IndexOf(c) >= 0)
                    literal.Append('[').Append(c).Append(']');
                else
                    literal.Append(c);
            }
            return literal.ToString();
        }

        private void OnScrollDataChanged()
        {
            if (ScrollDataChanged != null)
                ScrollDataChanged(this, EventArgs.Empty);
        }

        private void _Search_Changed(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Escape clears the search text, and with it the filter
        /// </summary>
        private void _SearchBox_Escape(object sender, EventArgs e)
        {
            _SearchBox.Text = string.Empty;
        }

        private void dgwMain_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewColumn column = SearchColumn();
            _SearchCaption.Text = column == null ? string.Empty : column.HeaderText;
        }

        private void dgwMain_DataSourceChanged(object sender, EventArgs e)
        {
            dgwMain_CurrentCellChanged(sender, e);
            OnScrollDataChanged();
        }

        private void _ColumnsButton_Click(object sender, EventArgs e)
        {
            using (ColumnSelectionForm form = new ColumnSelectionForm(this, Screen.FromControl(this).WorkingArea.Height))
                form.ShowDialog(this);
        }
        #endregion
    }
}
