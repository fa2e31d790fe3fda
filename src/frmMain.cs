using System;
using System.Windows.Forms;

namespace Kiosco590
{
    public partial class frmMain : Form
    {
        private const string cIndicacion = "Pase el código del producto por el lector";

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            Util.LeerConfiguracion();
            lblMensaje.Text = cIndicacion;
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                new frmConfiguracion().ShowDialog();
                txtCodigo.Focus();
            }
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            // El lector escribe el codigo y luego Enter
            if (e.KeyCode != Keys.Enter || txtCodigo.Text.Length == 0)
                return;
            e.SuppressKeyPress = true;
            Global.Codigo = txtCodigo.Text;
            try
            {
                string v_Respuesta;
                if (Global.UsaWebService)
                {
                    ConsultaSimple.ConsultaSimple v_Servicio = new ConsultaSimple.ConsultaSimple();
                    v_Servicio.Url = "http://" + Global.Server + ":" + Global.Puerto + "/ServidorKiosco/ConsultaSimple.asmx";
                    v_Respuesta = v_Servicio.Consulta(Global.Codigo);
                }
                else
                {
                    v_Respuesta = Util.RealizarConsultaTCP(Global.Codigo);
                }
                if (string.IsNullOrEmpty(v_Respuesta))
                    throw new Exception("El servidor no respondio");
                Util.GrabaLog("frmMain - " + Global.Codigo + " - " + v_Respuesta, "I");
                lblMensaje.Text = v_Respuesta;
            }
            catch (Exception ex)
            {
                Util.GrabaLog("frmMain - " + Global.Codigo + " - " + ex.Message, "E");
                lblMensaje.Text = "No se pudo consultar el precio";
            }
            tmrExposicion.Stop();
            tmrExposicion.Interval = Global.TiempoExposicion * 1000;
            tmrExposicion.Start();
        }

        private void tmrExposicion_Tick(object sender, EventArgs e)
        {
            tmrExposicion.Stop();
            lblMensaje.Text = cIndicacion;
            txtCodigo.Text = "";
            txtCodigo.Focus();
        }
    }
}
