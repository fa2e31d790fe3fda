/*
 * Loads and saves the kiosk settings kept in Global, using the application's own .exe.config file,
 * writes a log that rotates by weekday, and sends one text request over TCP. LeerParametros and
 * LeerConfiguracion both fill Global from the config file: the first reads any add element, the
 * second only children of appSettings. AlmacenarConfiguracion writes Global back to the file.
 * Logging and the TCP query read NivelLog, Server and Puerto from Global, so they follow the file
 * only after a read has run. Failures are logged rather than thrown, and the configuration methods
 * also show a message box.
 */
using System;
using System.Reflection;
using System.IO;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Xml;
using System.Text;

namespace Kiosco590
{
    public static class Util
    {

        /// <summary>
        /// Reads every add element anywhere in the file, not only those under appSettings. Keys it
        /// does not recognise are ignored, and a repeated key is applied in document order, so the
        /// last one wins. A load failure is only logged, and Global keeps its current values.
        /// </summary>
        public static void LeerParametros()
        {
            try
            {
                // Create an xml document object.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                // Load the xml file into the xml document object.
                string app_path;
                app_path = Util.GetAppPath() + "\\" + Util.GetAppName() + ".exe.config";
                xmlDoc.Load(app_path);

                XmlNodeList keyList = xmlDoc.GetElementsByTagName("add");
                if (keyList.Count > 0)
                {
                    string key;
                    string val;
                    foreach (XmlElement nd in keyList)
                    {
                        key = nd.GetAttribute("key");
                        val = nd.GetAttribute("value");
                        // Keys must match case exactly, except UsaWebService, which is compared in
                        // lower case.
                        if (key == "Server")
                        {
                            Global.Server = val;
                        }
                        else if (key == "TiempoExposicion")
                        {
                            // A non-numeric value such as "5s" makes CInt return 0, so the
                            // exposure time becomes 0 instead of keeping its default.
                            Global.TiempoExposicion = Util.CInt(val);
                        }
                        else if (key == "NivelLog")
                        {
                            Global.NivelLog = val.ToUpper();
                        }
                        else if (key.ToLower() == "usawebservice")
                        {
                            // Only "no" or "n", in any case, turns the service off. Any other
                            // value leaves the setting as it is, so this method cannot switch the
                            // service back on.
                            if (val.ToLower().Equals("no") || val.ToLower().Equals("n"))
                                Global.UsaWebService = false;
                        }
                        else if (key == "Puerto")
                        {
                            Global.Puerto = Util.CInt(val);
                        }
                    }
                }
                xmlDoc = null;
            }
            catch (Exception ex)
            {
                Util.GrabaLog(ex.Message, "E");
            }

        }

        /// <summary>
        /// Converts the assembly's CodeBase URI to a local path and returns its folder. The config
        /// file and the log files are both located there.
        /// </summary>
        public static string GetAppPath()
        {
            // Return the folder where the application is running from
            try
            {
                return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            }
            catch (Exception ex)
            {
                Util.GrabaLog(ex.Message, "E");
                return "";
            }
        }

        /// <summary>
        /// Appends one line of the form date|type|message to the current weekday's log file. Type
        /// "I" is dropped when NivelLog is "E", and every other combination is written. Exceptions
        /// raised inside are caught, so a failed write loses only that message.
        /// </summary>
        public static void GrabaLog(string mensaje, string tipo)
        {
            StreamWriter streamWriter = null;
            try
            {
                if (tipo.Equals("I") && Global.NivelLog.Equals("E"))
                    return;

                string file_name;
                DateTime fecha;
                fecha = DateTime.Now;
                // Produces a name such as Log_Monday_ followed by the eight-digit yyyyMMdd date
                // and .txt; DayOfWeek prints its English enum name.
                file_name = Util.GetAppPath() + "\\Log_" + fecha.DayOfWeek + "_" + fecha.ToString("yyyyMMdd") + ".txt";
                // On the first write of a day, every older file for the same weekday is deleted.
                // The logs therefore cycle through one file per weekday, each replaced a week
                // later.
                if (!File.Exists(file_name))
                {
                    string[] fList = Directory.GetFiles(Util.GetAppPath(), "Log_" + fecha.DayOfWeek + "*");
                    foreach (string file_name_ in fList)
                    {
                        File.Delete(file_name_);
                    }
                }

                // The true argument opens the file in append mode, so all calls on one day add to
                // the same file.
                streamWriter = new StreamWriter(file_name, true);
                streamWriter.WriteLine(fecha.ToString("dd-MM-yyyy") + "|" + tipo + "|" + mensaje);
                streamWriter.Close();

            }
            catch (Exception ex)
            {
                if (streamWriter != null)
                    streamWriter.Close();
            }

        }

        public static string GetAppName()
        {
            // Return the name of the running application
            try
            {
                return Assembly.GetExecutingAssembly().GetName().Name;
            }
            catch (Exception ex)
            {
                Util.GrabaLog(ex.Message, "E");
                return "";
            }
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 for null. Text that is not a whole number, such as "12.5", or is
        /// out of range, such as "3000000000", also yields 0 through the catch, so a result of 0
        /// cannot be told apart from bad input.
        /// </summary>
        public static int CInt(string valor)
        {
            try
            {
                return Convert.ToInt32(valor);
            }
            catch (Exception ex)
            {
                return 0;
            }

        }

        /// <summary>
        /// Writes five Global settings into appSettings, either replacing the value of a matching
        /// key or appending a new add element, and then saves the document. A failure before Save
        /// is logged and shown to the user, and the file is left unchanged.
        /// </summary>
        public static void AlmacenarConfiguracion()
        {
            try
            {
                // Load the app config file
                string strFile = Util.GetAppPath() + "\\" + Util.GetAppName() + ".exe.config";

                if (!File.Exists(strFile))
                {
                    throw new Exception(
                        string.Format("No se encuentra el archivo de configuracion '{0}' not found.", strFile));
                }

                NameValueCollection appsettings = new NameValueCollection();
                appsettings.Add("Server", Global.Server);
                appsettings.Add("Puerto", Global.Puerto.ToString());
                appsettings.Add("TiempoExposicion", Global.TiempoExposicion.ToString());
                // Stored as SI or NO. LeerConfiguracion reads these back as true or false, and
                // LeerParametros treats "NO" as off after lowering its case.
                appsettings.Add("UsaWebService", (Global.UsaWebService) ? "SI" : "NO");
                appsettings.Add("NivelLog", Global.NivelLog);
                
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFile);

                XmlNodeList nodeList = doc.GetElementsByTagName("appSettings");
                for (int i = 0; i < appsettings.Count; i++)
                {
                    string key = appsettings.GetKey(i);
                    string value = appsettings.Get(i);

                    // first, try to replace the value
                    bool added = false;
                    // Only the first element with this key is updated, across all appSettings
                    // sections; later duplicates keep their old value.
                    foreach (XmlNode parent in nodeList)
                    {
                        foreach (XmlNode node in parent.ChildNodes)
                        {
                            // A comment node or an element without a key attribute is skipped.
                            if (node.Attributes?["key"]?.Value == key)
                            {
                                // An element that has the key but no value attribute makes this
                                // line throw, which cancels the whole save.
                                node.Attributes["value"].Value = value;
                                added = true;
                                break;
                            }
                        }

                        if (added)
                        {
                            break;
                        }
                    }

                    // if the value hasn't already been replaced, add it now
                    if (!added)
                    {
                        // Create the new element and the attributes
                        XmlElement newelem = null;
                        XmlAttribute xmlatt = null;

                        newelem = doc.CreateElement("add");
                        xmlatt = doc.CreateAttribute("key");
                        xmlatt.Value = key;
                        newelem.Attributes.Append(xmlatt);
                        xmlatt = doc.CreateAttribute("value");
                        xmlatt.Value = value;
                        newelem.Attributes.Append(xmlatt);
                        // The new element goes into the first appSettings in the document. With
                        // none present, SelectSingleNode returns null, the append throws, and
                        // nothing is saved.
                        doc.SelectSingleNode("//appSettings").AppendChild(newelem);
                    }
                }

                // Save the document to a file
                doc.Save(strFile);
            }
            catch (Exception x)
            {
                Util.GrabaLog("GrabarConfiguracion - " + x.Message, "E");
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Fills Global only from children of appSettings, reading each key separately so that a
        /// missing key keeps that setting's current value. It then logs the resulting values at
        /// level I.
        /// </summary>
        public static void LeerConfiguracion()
        {

            try
            {
                // Load the app config file
                string app_path;
                string strFile;
                app_path = Util.GetAppPath();
                strFile = app_path + "\\" + Util.GetAppName() + ".exe.config";

                if (!File.Exists(strFile))
                {
                    throw new Exception(
                        string.Format("No se encontró el archivo de configuracion '{0}' not found.", strFile));
                }

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFile);

                XmlNodeList nodeList = doc.GetElementsByTagName("appSettings");
                NameValueCollection appsettings = new NameValueCollection();
                foreach (XmlNode node in nodeList)
                {
                    foreach (XmlNode node2 in node.ChildNodes)
                    {
                        // A key that has no value attribute throws and ends the whole read through
                        // the outer catch. NameValueCollection joins a repeated key's values with
                        // a comma: for example "5000,6000", which CInt turns into 0.
                        if (node2.Attributes?["key"] != null)
                            appsettings.Add(node2.Attributes["key"].Value, node2.Attributes["value"].Value);
                    }
                }

                string sTexto;

                sTexto = "";
                // For a missing key the collection returns null, and calling ToString on it
                // throws. The empty catch keeps the previous Global value.
                try
                {
                    Global.Server = appsettings["Server"].ToString();
                }
                catch (Exception x)
                {
                }

                try
                {
                    Global.Puerto = Util.CInt(appsettings["Puerto"].ToString());
                }
                catch (Exception x)
                {
                }

                try
                {
                    Global.NivelLog = appsettings["NivelLog"].ToString();
                }
                catch (Exception x)
                {
                }

                try
                {
                    Global.TiempoExposicion = Util.CInt(appsettings["TiempoExposicion"].ToString());
                }
                catch (Exception x)
                {
                }

                try
                {
                    // Only S or SI, in any case, enables the service. Any other value that is
                    // present, including NO or an empty string, disables it, and a missing key
                    // leaves it unchanged.
                    sTexto = appsettings["UsaWebService"].ToString().ToUpper();
                    if (sTexto.Equals("S") || sTexto.Equals("SI"))
                        Global.UsaWebService = true;
                    else
                        Global.UsaWebService = false;
                }
                catch (Exception x)
                {
                }
                
                

                Util.GrabaLog("LeerConfiguracion - Server=" + Global.Server, "I");
                Util.GrabaLog("LeerConfiguracion - Puerto=" + Global.Puerto.ToString(), "I");
                Util.GrabaLog("LeerConfiguracion - NivelLog=" + Global.NivelLog, "I");
                Util.GrabaLog("LeerConfiguracion - UsaWebService=" + Global.UsaWebService.ToString(), "I");
                Util.GrabaLog("LeerConfiguracion - TiempoExosicion=" + Global.TiempoExposicion.ToString(), "I");
            }
            catch (Exception x)
            {
                Util.GrabaLog("LeerConfiguracion - " + x.Message, "E");
                MessageBox.Show("LeerConfiguracion  - " + x.Message);
            }

        }

        /// <summary>
        /// Opens a new connection to Global.Server and Global.Puerto on every call, sends the text
        /// as UTF-8 and returns the whole reply decoded as UTF-8. Any failure is logged and returns
        /// an empty string, which cannot be told apart from an empty reply.
        /// </summary>
        public static string RealizarConsultaTCP(String strEnvio)
        {
            String responseData = "";
            TcpClient client = null;

            try
            {
                NetworkStream stream;
                Byte[] data = System.Text.Encoding.UTF8.GetBytes(strEnvio);

                // Now Connect
                client = new TcpClient(Global.Server, Global.Puerto);
                stream = client.GetStream();
                stream.Write(data, 0, data.Length);

                // Receive the TcpServer.response.
                // Buffer to store the response bytes.
                // The reply is read 256 bytes at a time until the server closes the connection,
                // and decoded once whole so a character split across two reads stays intact.
                data = new Byte[256];
                MemoryStream recibido = new MemoryStream();

                // bytes count to represent the response
                Int32 bytes = stream.Read(data, 0, data.Length);
                recibido.Write(data, 0, bytes);

                // Read returns 0 only once the server closes its side of the connection. For
                // example, a 600-byte reply may arrive as reads of 256, 256 and 88 bytes, followed
                // by 0.
                while (bytes > 0)
                {
                    bytes = stream.Read(data, 0, data.Length);
                    recibido.Write(data, 0, bytes);
                }
                responseData = System.Text.Encoding.UTF8.GetString(recibido.ToArray());

                stream.Close();
                client.Close();

                return responseData;
            }
            catch (Exception x)
            {
                Util.GrabaLog("Util - RealizaConsultaTCP - " + x.Message, "E");
                // Closing the client also releases the stream obtained from it.
                if (client != null)
                    client.Close();
                responseData = "";
                return responseData;
            }
        }

    }

}
