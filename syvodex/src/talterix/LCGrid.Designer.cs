using System.Windows.Forms;

namespace talterix
{
    partial class LCGrid
    {
        #region private members
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// ToolStrip with the search box and the buttons
        /// </summary>
        private ToolStrip _ToolStrip;
        /// <summary>
        /// Caption of the search column
        /// </summary>
        private ToolStripLabel _SearchCaption;
        /// <summary>
        /// Search box
        /// </summary>
        private EscapeTextBox _SearchBox;
        /// <summary>
        /// Button that toggles <see cref="FullText"/>
        /// </summary>
        private ToolStripButton _FullTextButton;
        /// <summary>
        /// Button that opens the <see cref="ColumnSelectionForm"/>
        /// </summary>
        private ToolStripButton _ColumnsButton;
        #endregion

        #region public members
        /// <summary>
        /// The grid
        /// </summary>
        public WheelKeyGridView dgwMain;
        #endregion

        #region dispose
        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls of the grid
        /// </summary>
        private void InitializeComponent()
        {
            _ToolStrip = new ToolStrip();
            _SearchCaption = new ToolStripLabel();
            _SearchBox = new EscapeTextBox();
            _FullTextButton = new ToolStripButton();
            _ColumnsButton = new ToolStripButton();
            dgwMain = new WheelKeyGridView();
            _ToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgwMain)).BeginInit();
            SuspendLayout();
            // 
            // _ToolStrip
            // 
            _ToolStrip.Items.AddRange(new ToolStripItem[] { _SearchCaption, _SearchBox, _FullTextButton, _ColumnsButton });
            _ToolStrip.Name = "_ToolStrip";
            _ToolStrip.TabIndex = 0;
            // 
            // _SearchCaption
            // 
            _SearchCaption.Name = "_SearchCaption";
            // 
            // _SearchBox
            // 
            _SearchBox.Name = "_SearchBox";
            // Mono sizes a hosted text box by its text; the minimum keeps the search box wide.
            _SearchBox.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            _SearchBox.Escape += new System.EventHandler(_SearchBox_Escape);
            _SearchBox.TextChanged += new System.EventHandler(_Search_Changed);
            // 
            // _FullTextButton
            // 
            _FullTextButton.CheckOnClick = true;
            _FullTextButton.Name = "_FullTextButton";
            _FullTextButton.Text = "Full text";
            _FullTextButton.CheckedChanged += new System.EventHandler(_Search_Changed);
            // 
            // _ColumnsButton
            // 
            _ColumnsButton.Name = "_ColumnsButton";
            _ColumnsButton.Text = "Columns";
            _ColumnsButton.Click += new System.EventHandler(_ColumnsButton_Click);
            // 
            // dgwMain
            // 
            dgwMain.AllowUserToAddRows = false;
            dgwMain.AllowUserToDeleteRows = false;
            dgwMain.AutoGenerateColumns = false;
            dgwMain.Dock = DockStyle.Fill;
            dgwMain.MultiSelect = false;
            dgwMain.Name = "dgwMain";
            dgwMain.ReadOnly = true;
            dgwMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgwMain.TabIndex = 1;
            dgwMain.CurrentCellChanged += new System.EventHandler(dgwMain_CurrentCellChanged);
            dgwMain.DataSourceChanged += new System.EventHandler(dgwMain_DataSourceChanged);
            // 
            // LCGrid
            // 
            Controls.Add(dgwMain);
            Controls.Add(_ToolStrip);
            Name = "LCGrid";
            _ToolStrip.ResumeLayout(false);
            _ToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgwMain)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
