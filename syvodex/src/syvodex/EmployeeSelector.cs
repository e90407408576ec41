/*
 * Modal dialog that lists employees from a caller-supplied EmployeeSearch and hands the chosen row
 * back to it. The caller sets SelectedRecord before showing the form; Load then builds two grid
 * columns and binds SelectedRecord.Records through a BindingSource. A double-click, the OK button
 * or Enter calls SelectRow on the current row and closes with OK. Cancel or Escape closes with
 * Cancel.
 */
using System;
using System.Data;

namespace syvodex
{
    sealed partial class EmployeeSelector : System.Windows.Forms.Form
    {
        #region Constructores

        public EmployeeSelector()
        {
            InitializeComponent();
        }
        #endregion


        #region Propiedades Publicas

        /// <summary>
        /// Must be non-null before the form loads, because zInicializarPantalla reads its Records
        /// at once.
        /// </summary>
        public EmployeeSearch SelectedRecord
        {
            get { return _seleccion; }
            set { _seleccion = value; }
        }
        #endregion


        #region Metodos y Funciones pribadas

        private void zEmployeeSelector_Load(object sender, EventArgs e)
        {
            zInicializarPantalla();
        }


        private void zInicializarPantalla()
        {
            _LCGrid.InterlockingSignal = "ZID";

            _LCGrid.AddColumn("ZID", "Identificación", true, 100);
            _LCGrid.AddColumn("ZNAME", "Nombre", true, 300);

            // These handlers are attached here at load time, so a form that loaded twice would
            // receive each event twice.
            _LCGrid.dgwMain.CellMouseDoubleClick +=
                new System.Windows.Forms.DataGridViewCellMouseEventHandler(zLCGrid_dgwMain_CellMouseDoubleClick);
            _LCGrid.ScrollDataChanged +=
                new EventHandler(zLCGrid_ScrollDataChanged);

            _bindingSource = new System.Windows.Forms.BindingSource();
            // The source must hold DataRowView items, because ZDevolverRegistro casts Current to
            // that type.
            _bindingSource.DataSource = SelectedRecord.Records;
            _LCGrid.dgwMain.DataSource = _bindingSource;
        }


        private void zLCGrid_ScrollDataChanged(object sender, EventArgs e)
        {
            ZHabilitarControlesSegunDatos();
        }


        private void ZHabilitarControlesSegunDatos()
        {
            // Re-evaluated each time the grid reports a scroll or data change, so OK stays
            // disabled while the list is empty.
            bool zHayRegistros = _bindingSource.Count > 0;
            _tbtnOK.Enabled = zHayRegistros;
        }


        private void zLCGrid_dgwMain_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the column header row, so double-clicking a header selects nothing.
            if (e.RowIndex == -1) return;
            ZDevolverRegistro();
        }


        private void ztbtnOK_Click(object sender, EventArgs e)
        {
            ZDevolverRegistro();
        }


        private void ZDevolverRegistro()
        {
            SelectedRecord.SelectRow(((DataRowView)_bindingSource.Current).Row);
            // Setting DialogResult on a form shown with ShowDialog closes it and returns this
            // value to the caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }


        private void ztbtnCancel_Click(object sender, EventArgs e)
        {
            zEmployeeSelector_btnCancelar();
        }


        private void zEmployeeSelector_btnCancelar()
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }


        private void zEmployeeSelector_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the grid does. PerformClick does
            // nothing while the button is disabled.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                _tbtnOK.PerformClick();
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                _tbtnCancel.PerformClick();
            }
        }


        #endregion
    }
}
