/*
 * Process-wide settings with defaults. Util's configuration readers overwrite them, and its
 * logging and TCP code reads them.
 */
namespace Kiosco590
{
    public static class Global
    {
        public static bool EquipoConLicencia = false;

        public static string Codigo = "";

        public static int TiempoExposicion = 5;
        
        public static string NivelLog = "I";

        public static bool UsaWebService = true;
        
        public static string Server = "192.168.0.1";
        public static int Puerto = 5000;
    }
}
