using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Kiosco590.Tests
{
    public class Servidor : IDisposable
    {
        public readonly int Puerto = PuertoLibre();
        private readonly Process proceso;

        public Servidor()
        {
            string script = Path.GetFullPath(Path.Combine(Ayuda.Carpeta, "../../../../stubs/servidor.py"));
            proceso = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + Puerto) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Puerto).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public static int PuertoLibre()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return puerto;
        }

        public void Dispose()
        {
            proceso.Kill();
        }
    }

    public class ConsultaTests : IClassFixture<Servidor>, IDisposable
    {
        private readonly Servidor servidor;
        private frmMain frm;
        private string indicacion;

        public ConsultaTests(Servidor servidor)
        {
            this.servidor = servidor;
        }

        public void Dispose()
        {
            frm?.Dispose();
        }

        private Label Abrir(string usaWebService, int puerto)
        {
            Ayuda.EscribirConfig("Server=127.0.0.1", "Puerto=" + puerto, "TiempoExposicion=1", "UsaWebService=" + usaWebService, "NivelLog=I");
            frm = new frmMain();
            frm.Show();
            Label lbl = Ayuda.Buscar<Label>(frm, "lblMensaje");
            indicacion = lbl.Text;
            return lbl;
        }

        private void Escanear(string codigo)
        {
            Ayuda.Teclear(Ayuda.Buscar<TextBox>(frm, "txtCodigo"), codigo, Keys.Enter);
        }

        [Theory]
        [InlineData("SI")]
        [InlineData("NO")]
        public void CodigoConocidoMuestraDescripcionYPrecio(string usaWebService)
        {
            Label lbl = Abrir(usaWebService, servidor.Puerto);
            Escanear("7790001000028");
            Assert.Equal("Azúcar común 1 kg\n$ 980,00", lbl.Text);
        }

        [Fact]
        public void PorTcpUnaRespuestaQueLlegaEnPartesSeMuestraCompleta()
        {
            TcpListener lento = new TcpListener(IPAddress.Loopback, 0);
            lento.Start();
            new Thread(() =>
            {
                using (TcpClient c = lento.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    s.Read(new byte[256], 0, 256);
                    byte[] parte = Encoding.UTF8.GetBytes("Azúcar común 1 kg\n");
                    s.Write(parte, 0, parte.Length);
                    Thread.Sleep(300);
                    parte = Encoding.UTF8.GetBytes("$ 980,00");
                    s.Write(parte, 0, parte.Length);
                }
            }).Start();
            Label lbl = Abrir("NO", ((IPEndPoint)lento.LocalEndpoint).Port);
            Escanear("7790001000028");
            lento.Stop();
            Assert.Equal("Azúcar común 1 kg\n$ 980,00", lbl.Text);
        }

        [Fact]
        public void CodigoDesconocidoMuestraLaRespuestaDelServidor()
        {
            Label lbl = Abrir("SI", servidor.Puerto);
            Escanear("123");
            Assert.Equal("Producto no encontrado", lbl.Text);
        }

        [Fact]
        public void CodigoVacioNoConsulta()
        {
            Label lbl = Abrir("NO", servidor.Puerto);
            Escanear("");
            Assert.Equal(indicacion, lbl.Text);
        }

        [Theory]
        [InlineData("SI")]
        [InlineData("NO")]
        public void SinServidorAvisaYRegistraElError(string usaWebService)
        {
            File.Delete(Ayuda.LogDeHoy());
            Label lbl = Abrir(usaWebService, Servidor.PuertoLibre());
            Escanear("7790001000011");
            Assert.Equal("No se pudo consultar el precio", lbl.Text);
            Assert.Contains("|E|frmMain - 7790001000011", File.ReadAllText(Ayuda.LogDeHoy()));
        }

        [Fact]
        public void PasadoElTiempoDeExposicionVuelveLaIndicacion()
        {
            Label lbl = Abrir("NO", servidor.Puerto);
            TextBox txt = Ayuda.Buscar<TextBox>(frm, "txtCodigo");
            Escanear("7790001000011");
            Assert.NotEqual(indicacion, lbl.Text);
            Stopwatch reloj = Stopwatch.StartNew();
            while (lbl.Text != indicacion && reloj.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.Equal(indicacion, lbl.Text);
            Assert.Equal("", txt.Text);
        }
    }
}
