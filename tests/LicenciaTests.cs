using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Xunit;

namespace Kiosco590.Tests
{
    public class LicenciaTests : IDisposable
    {
        private readonly string lic = Path.Combine(Ayuda.Carpeta, "Lic.Dat");
        private readonly frmLicencia frm = new frmLicencia();

        public LicenciaTests()
        {
            File.Delete(lic);
            frm.Show();
        }

        public void Dispose()
        {
            frm.Dispose();
            File.Delete(lic);
        }

        [Fact]
        public void MuestraLaIdentificacionDelEquipo()
        {
            string id = File.ReadAllText("/etc/machine-id").Trim().ToUpper();
            Assert.Equal(id, Ayuda.Buscar<Label>(frm, "lblIdEquipo").Text);
        }

        [Fact]
        public void AceptarGrabaLaLicenciaDecodificadaQueNoHabilitaEsteEquipo()
        {
            Ayuda.Buscar<TextBox>(frm, "txtLicencia").Text = "4B494F53";
            Ayuda.Buscar<Button>(frm, "btnAceptar").PerformClick();

            Assert.Equal("KIOS", File.ReadAllText(lic).TrimEnd());
            Assert.True(frm.IsDisposed);
            Assert.False(HardFunctions.EquipoLicenciado());
        }

        [Theory]
        [InlineData("")]
        [InlineData("4B4G")]
        public void NumeroVacioONoHexadecimalNoGrabaNada(string numero)
        {
            Ayuda.Buscar<TextBox>(frm, "txtLicencia").Text = numero;
            Ayuda.Buscar<Button>(frm, "btnAceptar").PerformClick();

            Assert.False(File.Exists(lic));
            Assert.True(frm.Visible);
            Assert.NotEqual("", Ayuda.Buscar<Label>(frm, "lblMensaje").Text);
        }

        [Theory]
        [InlineData(255, 4)]
        [InlineData(250, 6)]
        public void DecryptRechazaCantidadCeroOMayorQueLaCadena(int segundo, int largo)
        {
            string cadena = ("A" + Strings.Chr(segundo)).PadRight(largo, 'x');
            Assert.Equal("La cadena no es válida", Assert.Throws<Exception>(() => HardFunctions.Decrypt(cadena)).Message);
        }

        [Fact]
        public void ReglasDeHexadecimal()
        {
            int dec = 7;
            Assert.False(HardFunctions.Hexa2Long("1G", ref dec));
            Assert.True(HardFunctions.Hexa2Long("4b", ref dec));
            Assert.Equal(0x4B, dec);
            Assert.True(HardFunctions.Hexa2Long("80000000", ref dec));
            Assert.Equal(int.MinValue, dec);
            Assert.True(HardFunctions.Hexa2Long("FFFFFFFF", ref dec));
            Assert.Equal(-1, dec);

            string hexa = null;
            Assert.True(HardFunctions.Long2Hexa(10, ref hexa, 2));
            Assert.Equal("0A", hexa);
            Assert.False(HardFunctions.Long2Hexa(256, ref hexa, 2));
        }

        [Fact]
        public void XDecryptDevuelveLoQueXCryptCifro()
        {
            string texto = "Kiosco590 licencia 2026";
            Assert.NotEqual(texto, HardFunctions.xCrypt(texto));
            Assert.Equal(texto, HardFunctions.xDecrypt(HardFunctions.xCrypt(texto)));
        }
    }
}
