/*
 * Borderless, centred progress window that shows a status message and an optional "Ver más" link.
 * Clicking the link asks ParentHost to show details, so ParentHost must be set before the link can
 * be used.
 */
using System.Windows.Forms;

namespace syvodex
{
    sealed partial class SendProgressForm : Form
    {
        private AppSettings _parentHost;


        #region Constructores
        public SendProgressForm()
        {
            InitializeComponent();
        }
        #endregion


        #region Propiedades Publicas
        public AppSettings ParentHost
        {
            get { return _parentHost; }
            set { _parentHost = value; }
        }


        public string Message
        {
            get { return _lblMessage.Text; }
            set
            {
                _lblMessage.Text = value;
                // Pumps pending messages so the new text is painted even while the caller is busy
                // on the UI thread.
                Application.DoEvents();
            }
        }


        public bool LinkVisible
        {
            get { return _llReport.Visible; }
            set { _llReport.Visible = value; }
        }
        #endregion


        #region Metodos y Funciones privadas
        private void _llReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Throws NullReferenceException if ParentHost was never assigned.
            ParentHost.ShowDetails(true);
        }
        #endregion
    }
}
