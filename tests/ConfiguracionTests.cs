using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Kiosco590.Tests
{
    public class ConfiguracionTests
    {
        private static void Ejecutar(string boton)
        {
            using (frmConfiguracion frm = new frmConfiguracion())
            {
                frm.Show();
                Ayuda.Buscar<TextBox>(frm, "txtServer").Text = "localhost";
                Ayuda.Buscar<TextBox>(frm, "txtPuerto").Text = "6001";
                Ayuda.Buscar<TextBox>(frm, "txtTiempoExposicion").Text = "9";
                Ayuda.Buscar<CheckBox>(frm, "chkUsaWebService").Checked = false;
                Ayuda.Buscar<Button>(frm, boton).PerformClick();
            }
        }

        [Fact]
        public void AceptarGrabaLaConfiguracionYAgregaLasClavesFaltantes()
        {
            Ayuda.EscribirConfig("Server=127.0.0.1", "Puerto=5000", "TiempoExposicion=5", "UsaWebService=SI");
            Util.LeerConfiguracion();
            Global.NivelLog = "E";
            Ejecutar("btnAceptar");

            Global.Server = "";
            Global.Puerto = 0;
            Global.TiempoExposicion = 0;
            Global.UsaWebService = true;
            Global.NivelLog = "";
            Util.LeerConfiguracion();
            Assert.Equal("localhost", Global.Server);
            Assert.Equal(6001, Global.Puerto);
            Assert.Equal(9, Global.TiempoExposicion);
            Assert.False(Global.UsaWebService);
            Assert.Equal("E", Global.NivelLog);
            Assert.Contains("<add key=\"UsaWebService\" value=\"NO\" />", File.ReadAllText(Ayuda.ArchivoConfig));
        }

        [Fact]
        public void UnComentarioEnAppSettingsNoImpideLeerNiGrabar()
        {
            Ayuda.EscribirConfig("Server=127.0.0.1", "Puerto=5000", "TiempoExposicion=5", "UsaWebService=SI", "NivelLog=I");
            File.WriteAllText(Ayuda.ArchivoConfig, File.ReadAllText(Ayuda.ArchivoConfig).Replace("<appSettings>", "<appSettings><!-- servidor de precios --><clear />"));
            Global.Server = "";
            Util.LeerConfiguracion();
            Assert.Equal("127.0.0.1", Global.Server);
            Ejecutar("btnAceptar");
            Assert.Contains("<add key=\"Server\" value=\"localhost\" />", File.ReadAllText(Ayuda.ArchivoConfig));
        }

        [Fact]
        public void CancelarNoGrabaNada()
        {
            Ayuda.EscribirConfig("Server=127.0.0.1", "Puerto=5000", "TiempoExposicion=5", "UsaWebService=SI", "NivelLog=I");
            string antes = File.ReadAllText(Ayuda.ArchivoConfig);
            Util.LeerConfiguracion();
            Ejecutar("btnCancelar");
            Assert.Equal(antes, File.ReadAllText(Ayuda.ArchivoConfig));
        }

        [Theory]
        [InlineData("S", true)]
        [InlineData("si", true)]
        [InlineData("N", false)]
        public void LeerConfiguracionTomaSoSiComoVerdaderoYPuertoNoNumericoComoCero(string usaWebService, bool esperado)
        {
            Ayuda.EscribirConfig("Puerto=abc", "UsaWebService=" + usaWebService);
            Global.UsaWebService = !esperado;
            Util.LeerConfiguracion();
            Assert.Equal(esperado, Global.UsaWebService);
            Assert.Equal(0, Global.Puerto);
        }

        [Fact]
        public void ConNivelEGrabaLogDescartaLasLineasI()
        {
            File.Delete(Ayuda.LogDeHoy());
            Global.NivelLog = "E";
            Util.GrabaLog("informacion", "I");
            Util.GrabaLog("falla", "E");
            string log = File.ReadAllText(Ayuda.LogDeHoy());
            Assert.DoesNotContain("informacion", log);
            Assert.Contains(DateTime.Now.ToString("dd-MM-yyyy") + "|E|falla", log);
        }

        [Fact]
        public void LaPrimeraEscrituraDelDiaBorraElLogDelMismoDiaDeLaSemanaAnterior()
        {
            string anterior = Path.Combine(Ayuda.Carpeta, "Log_" + DateTime.Now.DayOfWeek + "_" + DateTime.Now.AddDays(-7).ToString("yyyyMMdd") + ".txt");
            File.Delete(Ayuda.LogDeHoy());
            File.WriteAllText(anterior, "");
            Util.GrabaLog("falla", "E");
            Assert.False(File.Exists(anterior));
            Assert.True(File.Exists(Ayuda.LogDeHoy()));
        }
    }
}
