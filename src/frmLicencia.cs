using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Kiosco590
{
    public partial class frmLicencia : Form
    {
        public frmLicencia()
        {
            InitializeComponent();
        }

        private void frmLicencia_Load(object sender, EventArgs e)
        {
            // Identificacion que el dueño del equipo informa para pedir su licencia
            try
            {
                lblIdEquipo.Text = HardFunctions.GetDeviceID();
            }
            catch (Exception ex)
            {
                Util.GrabaLog("frmLicencia - " + ex.Message, "E");
                lblIdEquipo.Text = ex.Message;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string v_Hexa = txtLicencia.Text;
            string v_Licencia = "";
            int v_Codigo = 0;

            if (v_Hexa.Length == 0)
            {
                lblMensaje.Text = "Ingrese el número de licencia";
                return;
            }
            // Cada par de digitos hexadecimales es el codigo de un caracter de la licencia
            for (int i = 1; i <= Strings.Len(v_Hexa); i += 2)
            {
                if (!HardFunctions.Hexa2Long(Strings.Mid(v_Hexa, i, 2), ref v_Codigo))
                {
                    lblMensaje.Text = "El número de licencia lleva solo dígitos hexadecimales";
                    return;
                }
                v_Licencia = v_Licencia + Strings.Chr(v_Codigo);
            }
            try
            {
                using (StreamWriter Arch = new StreamWriter(Util.GetAppPath() + @"\Lic.Dat"))
                {
                    Arch.WriteLine(v_Licencia);
                }
            }
            catch (Exception ex)
            {
                Util.GrabaLog("frmLicencia - " + ex.Message, "E");
                lblMensaje.Text = ex.Message;
                return;
            }
            this.Close();
        }
    }
}
