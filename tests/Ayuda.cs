using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Kiosco590.Tests
{
    static class Ayuda
    {
        public static readonly string Carpeta = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string ArchivoConfig = Path.Combine(Carpeta, "Kiosco590.exe.config");

        public static void EscribirConfig(params string[] claveValor)
        {
            File.WriteAllText(ArchivoConfig, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + string.Concat(claveValor.Select(cv => cv.Split('=')).Select(cv => $"<add key=\"{cv[0]}\" value=\"{cv[1]}\" />"))
                + "</appSettings></configuration>");
        }

        public static T Buscar<T>(Form f, string nombre) where T : Control
        {
            return (T)f.Controls.Find(nombre, true).Single();
        }

        // Lo que hace el lector: el texto y luego la tecla
        public static void Teclear(Control c, string texto, Keys tecla)
        {
            c.Text = texto;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new KeyEventArgs(tecla) });
        }

        public static string LogDeHoy()
        {
            return Path.Combine(Carpeta, "Log_" + DateTime.Now.DayOfWeek + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
        }
    }
}
