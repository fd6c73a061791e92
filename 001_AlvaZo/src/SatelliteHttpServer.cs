using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using PrideTia.Framing;

namespace AlvaZo
{
    //This class manages the interaction between the VALMETRA server and the commercial satellite module provider.
    class SatelliteHttpServer
    {
        internal SatelliteHttpServer() 
        {
            StartThreads();
        }

        static private SatelliteHttpServer instance = null;
        static private object objLock = new object();
        static internal SatelliteHttpServer INSTANCE { get { lock (objLock) { if (instance == null) { instance = new SatelliteHttpServer(); } } return instance; } }
        Thread httpListenerThread = null;

        internal const int ZEUS_DATA = 0;
        internal const int GPS_DATA = 0;

        //The satellite modules can send and receive up to 340 bytes (not counting HEADER). 
        const byte REMOTE_MODULE_TYPE_SATELLITE = 1;
        const int MIN_PACKET_SIZE = 1;
        const int MAX_PACKET_SIZE = 340;


        internal void StartThreads() 
        {
            if (httpListenerThread == null || httpListenerThread.IsAlive == false) { httpListenerThread = new Thread(HttpListenerThread); httpListenerThread.IsBackground = true; httpListenerThread.Start(); }
        }

        //This thread is purely to keep a http session active with the provider.
        private void HttpListenerThread() 
        {
            Thread.CurrentThread.Name = "SatelliteHttpServer HttpListenerThread";

            HttpListener httpListener = new HttpListener();

            //The commercial satellite providers API expect the port number to be appended to the URL, and it is configurable
            try 
            {
                String urlListener = "http://+:" + SatelliteSettings.settings.serverPort + "/";
                httpListener.Prefixes.Add(urlListener);
                httpListener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
                httpListener.Start();
            }
            catch { Log.WriteErrorLogEntry("Failed to create HttpListener"); return; }

            while (Program.terminateServerThreads == false)
            {
                HttpListenerRequest request = null; HttpListenerResponse response = null; StreamReader sr = null; Stream inputStream = null;
                try 
                {
                    HttpListenerContext context = httpListener.GetContext();
                    request = context.Request;

                    inputStream = request.InputStream;
                    Encoding encoding = request.ContentEncoding;
                    sr = new StreamReader(inputStream, encoding);
                    String bodyString = sr.ReadToEnd();
                    ProcessHttpData(bodyString);

                    //From the rockblocks api, it was recommended that we sent back 200 OK when the packet is recieving, but I do not know if Iridium expects it
                    response = context.Response;
                    response.StatusCode = 200;
                    response.StatusDescription = "OK";
                    response.Headers.Clear();
                    response.SendChunked = false;
                    response.StatusCode = 200;
                    response.Headers.Add("Server", string.Empty);
                    response.Headers.Add("Date", string.Empty);
                    response.ContentLength64 = 0;
                    response.OutputStream.Close();
                }
                catch { Log.WriteErrorLogEntry("Failed to process satellite HTTP request"); }
                finally 
                {
                    if (response != null) { response.Close(); }
                    if (inputStream != null) { inputStream.Close(); }
                    if (sr != null) { sr.Close(); }
                }
            }
        }


        //Note: This method of receiving data is SPECIFIC to ROCKBLOCK and will need a lot of changes for Iridium
        private void ProcessHttpData(String bodyString) 
        {
            if (bodyString.Contains("device_type=ROCKBLOCK"))
            {
                String imei = null;
                String momsn = null;
                String transmitTime = null;
                String iridiumLat = null;
                String iridiumLon = null;
                String iridiumCep = null;
                String hexString = null;

                //Iridium Satellite MacroGator requires Rock7's data API mode.
                String[] parsedBodyString = bodyString.Split('&');

                foreach (String str in parsedBodyString)
                {
                    if (str.Contains("imei")) { String[] strSplit = str.Split('='); if (strSplit.Length > 1) { imei = strSplit[1]; } }
                    if (str.Contains("momsn")) { String[] strSplit = str.Split('='); if (strSplit.Length > 1) { momsn = strSplit[1]; } }
                    if (str.Contains("transmit_time")) { String[] strSplit = str.Split('='); if (strSplit.Length > 1) { transmitTime = strSplit[1]; } }
                    if (str.Contains("iridium_latitude")) { String[] strSplit = str.Split('='); if (strSplit.Length > 1) { iridiumLat = strSplit[1]; } }
                    if (str.Contains("iridium_longitude")) { String[] strSplit = str.Split('='); if (strSplit.Length > 1) { iridiumLon = strSplit[1]; } }
                    if (str.Contains("iridium_cep")) { String[] strSplit = str.Split('='); if (strSplit.Length > 1) { iridiumCep = strSplit[1]; } }
                    if (str.Contains("data")) { String[] strSplit = str.Split('='); if (strSplit.Length > 1) { hexString = strSplit[1]; } }
                }

                if (!String.IsNullOrEmpty(imei) && !String.IsNullOrEmpty(momsn) && !String.IsNullOrEmpty(transmitTime) && !String.IsNullOrEmpty(iridiumLat) && !String.IsNullOrEmpty(iridiumLon) && !String.IsNullOrEmpty(iridiumCep) && !String.IsNullOrEmpty(hexString))
                {
                    byte[] buffer = ByteBufferToHexString(hexString);
                    ProcessHexData(buffer);
                }
            }
        }

        //Note:  This is specific to the commercial protocol - message format not compatible with Iridium
        private void ProcessHexData(byte[] receiveBuffer) 
        {
            byte[] initialization = new byte[16];
            byte[] hmac = new byte[32];

            int packetMessageSize = receiveBuffer.Length - 48;
            if ((packetMessageSize < MIN_PACKET_SIZE) || (packetMessageSize > MAX_PACKET_SIZE) || (packetMessageSize % 16 != 0)) { return; }

            Array.Copy(receiveBuffer, 0, initialization, 0, 16);
            Array.Copy(receiveBuffer, 16, hmac, 0, 32);
            byte[] packetMessage = new byte[packetMessageSize];
            Array.Copy(receiveBuffer, 48, packetMessage, 0, packetMessageSize);

            bool isValid = false;
            try { isValid = Encryption.ValidateHmac(initialization, packetMessage, packetMessage.Length, hmac, SatelliteSettings.settings.hmacBytes); }
            catch { return; }
            if (isValid == true)
            {
                //For speed and efficiency reasons, an attacker could replay valid encrypted data at will.
                //However, such an attack would only have the affect of logging aircraft in/out of network, which the server then decides to allow/disallow communications.
                byte[] decryptedData;
                try { decryptedData = Encryption.AESDecrypt(packetMessage, packetMessage.Length, SatelliteSettings.settings.encryptionKeyInbound, initialization, false); }
                catch { return; }

                //Validate packet
                if (CRC32.ValidateCRC32(decryptedData, 0, decryptedData.Length) == true)
                {
                    int authenticationPasswordLength = decryptedData[0];
                    bool passwordRecognized = false;

                    if (authenticationPasswordLength >= 8 && authenticationPasswordLength <= 16)
                    {
                        byte[] authenticationPassword = new byte[authenticationPasswordLength];
                        Array.Copy(decryptedData, 1, authenticationPassword, 0, authenticationPasswordLength);

                        //Our authentication passwords are fixed length.
                        lock (CellularSettings.settings.authenticationPasswordListLock)
                        {
                            foreach (String s in CellularSettings.settings.authenticationPasswordList)
                            {
                                byte[] authenticationPasswordBytes = Encryption.PassphraseToByteArray(s, 8);
                                if (authenticationPasswordBytes.SequenceEqual(authenticationPassword) == true) { passwordRecognized = true; break; }
                            }
                        }
                    }

                    if (passwordRecognized == true)
                    {
                        byte[] nonce = new byte[16];
                        Array.Copy(decryptedData, 1 + authenticationPasswordLength, nonce, 0, 16);

                        ushort length;
                        length = decryptedData[17 + authenticationPasswordLength]; length <<= 8; length |= decryptedData[18 + authenticationPasswordLength];
                        if (length != 0) { return; }

                        int dataLength = decryptedData.Length - (authenticationPasswordLength + 23);
                        byte[] databuffer = new byte[dataLength];
                        Array.Copy(decryptedData, 19 + authenticationPasswordLength, databuffer, 0, dataLength);

                        //At the moment, we can only pass the back through our relay network.  To TCP clients, we are the satellite - so we need to address this as a satellite data relay.
                        byte[] storedBuffer = new byte[dataLength + 3];
                        //We saw this first in the demo wireless module application - a source identifier of 1 isn't accepted currently, so using the value that Java uses.
                        storedBuffer[0] = (byte)RemoteModuleRelayData.DataSourceIdentifiers.CELLULAR_RELAY;
                        storedBuffer[1] = (byte)RemoteModuleRelayData.RelayDataType.SATELLITE_DATAGRAMS;
                        storedBuffer[2] = REMOTE_MODULE_TYPE_SATELLITE;
                        Array.Copy(databuffer, 0, storedBuffer, 2, databuffer.Length);
                    }
                }
            }
        }

        internal bool PostData(byte[] sendBuffer, String imei) 
        {
            try
            {
                //Currently, we are forced to use the data API from Rock7.  In the future, we can use webservices API.
                String url = SatelliteSettings.settings.url;
                String username = SatelliteSettings.settings.userName;
                String password = SatelliteSettings.settings.password;

                WebRequest request = WebRequest.Create(url);
                request.Method = "POST";
                String hexString = ByteBufferToHexString(sendBuffer);
                String postData = String.Format("imei={0}&username={1}&password={2}&data={3}", imei, Uri.EscapeDataString(username), Uri.EscapeDataString(password), hexString);
                byte[] data = Encoding.UTF8.GetBytes(postData);

                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Close();

                WebResponse response = request.GetResponse();
                requestStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(requestStream);
                String data2 = sr.ReadToEnd();
                sr.Close();
                requestStream.Close();
                response.Close();

                if (data2 == null) { return false; }
                if (data2.Contains("FAILED") == true) { return false; }
            }
            catch { return false; }

            return true;
        }

        private String ByteBufferToHexString(Byte[] buffer)
        {
            int i; String Packed = "";

            for (i = 0; i < buffer.Length; i++)
            {
                Packed += buffer[i].ToString("X2");
            }
            return Packed;
        }

        private Byte[] ByteBufferToHexString(String hexString) 
        {
            return Enumerable.Range(0, hexString.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hexString.Substring(x, 2), 16)).ToArray();
        }
    }
}
