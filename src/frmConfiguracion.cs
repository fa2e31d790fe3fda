using System;
using System.Windows.Forms;

namespace Kiosco590
{
    public partial class frmConfiguracion : Form
    {
        public frmConfiguracion()
        {
            InitializeComponent();
        }

        private void frmConfiguracion_Load(object sender, EventArgs e)
        {
            txtServer.Text = Global.Server;
            txtPuerto.Text = Global.Puerto.ToString();
            txtTiempoExposicion.Text = Global.TiempoExposicion.ToString();
            txtNivelLog.Text = Global.NivelLog;
            chkUsaWebService.Checked = Global.UsaWebService;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Global.Server = txtServer.Text;
            Global.Puerto = Util.CInt(txtPuerto.Text);
            Global.TiempoExposicion = Util.CInt(txtTiempoExposicion.Text);
            Global.NivelLog = txtNivelLog.Text;
            Global.UsaWebService = chkUsaWebService.Checked;
            Util.AlmacenarConfiguracion();
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
