/*
 * Yellow notes panel with a warning icon that can host child controls at design time because of
 * the ParentControlDesigner attribute. Its Paint handler draws a one-pixel border in BorderColor
 * around the whole control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace syvodex
{
    [System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    sealed public partial class NotesPanel : UserControl
    {
        #region Varibles

        private Color _colorBorde = Color.LightGray;
        #endregion


        #region Constructors

        public NotesPanel()
        {
            InitializeComponent();
        }
        #endregion


        #region Propiedades Publicas

        /// <summary>
        /// The setter does not invalidate the control, so a new colour appears only at the next
        /// repaint.
        /// </summary>
        public Color BorderColor
        {
            get { return _colorBorde; }
            set { _colorBorde = value; }
        }
        #endregion


        #region Metodos y Funciones Privadas

        private void ZNotas_Paint(object sender, PaintEventArgs e)
        {
            Graphics zGrafico = e.Graphics;
            // DrawRectangle with a one-pixel pen covers width plus one pixels, so subtracting one
            // keeps the right and bottom edges inside the control.
            Rectangle zRect = new System.Drawing.Rectangle(0, 0,
                this.Width - 1, this.Height - 1);
            using (Pen zPen = new Pen(BorderColor))
                zGrafico.DrawRectangle(zPen, zRect);
        }
        #endregion
    }
}
