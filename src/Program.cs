/*
 * Starts the kiosk after a license check. When the check fails, it shows the license dialog and
 * checks again, and it opens the main form only when Global.EquipoConLicencia is set. Exceptions
 * are logged with an "E" tag rather than shown.
 */
using System;
using System.Windows.Forms;

namespace Kiosco590;

internal static class Program
{
    [MTAThread()]
    private static void Main()
    {
        frmLicencia v_Frm3 = null;
        frmMain v_Frm = null;
        try
        {
            if (!HardFunctions.EquipoLicenciado())
            {
                v_Frm3 = new frmLicencia();
                v_Frm3.ShowDialog();
                v_Frm3 = null;
                // Lic.Dat is read again after the dialog closes, so only a matching file at that
                // point unlocks the application.
                if (HardFunctions.EquipoLicenciado())
                {
                    Global.EquipoConLicencia = true;
                }
                else
                {
                    MessageBox.Show("Numero de Licencia Incorrecto. NO puede utilizar la aplicacion", "Kiosco590");
                }
            }
            else
            {
                Global.EquipoConLicencia = true;
            }
            if (Global.EquipoConLicencia)
            {
                v_Frm = new frmMain();
                v_Frm.ShowDialog();
                v_Frm = null;
            }
            Application.Exit();
        }
        catch (Exception ex)
        {
            Util.GrabaLog("Program - " + ex.Message, "E");
        }
    }
}
