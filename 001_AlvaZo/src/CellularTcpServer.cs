using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using PrideTia.Framing;

namespace AlvaZo
{    
    /// <summary>
    /// Responsible for sending and receiving data (via TCP) to clients/modules (i.e. the Zeus)
    /// </summary>
    class CellularTcpServer
    {
        #region Data Members

        private const int MIN_TCP_PACKET_SIZE = 16;
        private const int MAX_TCP_PACKET_SIZE = 65536;
        internal const int OPTIMAL_PACKET_SIZE = 16 * 4032;

        private Thread tcpListenThread; //To handle the listener
        private Thread tcpConnectionThread; //To handle disposing of dropped connections

        internal List<TCPServerConnection> tcpConnectionList;
        private object tcpConnectionListLock;

        private SocketException tcpListenerSocketException;
        private TcpListener tcpListener; //Listens for connections
        private UInt32 nextConnectionID = 0;

        private static CellularTcpServer instance = null;
        private static Object objLock = new Object();

        internal List<CellularQueueItem> queueList;
        internal object queueListLock;

        #endregion

        internal static CellularTcpServer INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new CellularTcpServer();                
                    }
                }

                return instance;
            }
        }

        #region Public Methods

        /// <summary>
        /// Instantiate data members
        /// </summary>
        /// <param name="none"></param>
        /// <returns>None</returns>
        private CellularTcpServer()
        {
            tcpConnectionList = new List<TCPServerConnection>();
            tcpConnectionListLock = new object();

            queueList = new List<CellularQueueItem>();
            queueListLock = new object();

            StartThreads();
        }

        /// <summary>
        /// Stops the server
        /// </summary>
        /// <param name="none"></param>
        /// <returns>None</returns>
        internal void StopServer()
        {
            //Stop listening            
            if(tcpListener != null)
            {
                tcpListener.Stop();
            }

            //Close connections and stop connection threads
            lock (tcpConnectionListLock)
            {
                while (tcpConnectionList.Count > 0)
                {
                    TCPServerConnection deleteConnection = tcpConnectionList.ElementAt(0);
                    deleteConnection.tcpClient.Close();
                    deleteConnection.networkStream.Close();
                    deleteConnection.ReleaseNfoFileLocks();
                    tcpConnectionList.RemoveAt(0);
                }
            }
        }
     
        #endregion

        #region Private Methods
        
        /// <summary>
        /// Starts the required threads on the object
        /// </summary>
        /// <param name="none"></param>
        /// <returns>None</returns>
        internal void StartThreads()
        {
            if ((tcpConnectionThread == null) || (!tcpConnectionThread.IsAlive))
            {
                tcpConnectionThread = new Thread(new ThreadStart(ConnectionThread));
                tcpConnectionThread.IsBackground = true;//This means that main() won't wait for this to quit!
                tcpConnectionThread.Start();
            }

            if ((tcpListenThread == null) || (!tcpListenThread.IsAlive))
            {
                tcpListenThread = new Thread(new ThreadStart(TCPListenThread));
                tcpListenThread.IsBackground = true;//This means that main() won't wait for this to quit!
                tcpListenThread.Start();
            }
        }

        /// <summary>
        /// Create a new TCPinstance and add it to the list
        /// </summary>
        /// <param name="clientIn">Client of the connection</param>
        /// <returns>New connection</returns>
        private TCPServerConnection CreateNewConnection(TcpClient clientIn)
        {
            TCPServerConnection newTCPServerConnection;

            lock (tcpConnectionListLock)
            {
                newTCPServerConnection = new TCPServerConnection(clientIn, nextConnectionID++);
                tcpConnectionList.Add(newTCPServerConnection);
                Program.totalConnections++;
            }

            return newTCPServerConnection;
        }

        /// <summary>
        /// Thread handles the disposal of connections
        /// </summary>
        /// <param name="null">No parameters</param>
        /// <returns>None</returns>
        private void ConnectionThread()
        {
            Thread.CurrentThread.Name = "CellularTcpServer ConnectionThread";
            List<TCPServerConnection> deleteConnectionList = new List<TCPServerConnection>();

            //Main loop
            while (Program.terminateServerThreads == false)
            {
                Thread.Sleep(1000);

                lock (tcpConnectionListLock)
                {
                    foreach (TCPServerConnection connection in tcpConnectionList)
                    {
                        //Dispose of connection and remove from list if it should close
                        if (connection.readFinished && connection.writeFinished)
                        {
                            connection.tcpClient.Close();
                            connection.networkStream.Close();
                            connection.ReleaseNfoFileLocks();
                            deleteConnectionList.Add(connection);
                        }
                        else
                        {
                            connection.CheckNfoFileLocks();
                        }
                    }

                    foreach (TCPServerConnection connection in deleteConnectionList)
                    {
                        tcpConnectionList.Remove(connection);
                        Program.totalConnections--;
                    }

                    deleteConnectionList.Clear();
                }
            }
        }
        
        /// <summary>
        /// Thread listens for incoming connections
        /// </summary>
        /// <param name="null">No parameters</param>
        /// <returns>None</returns>
        private void TCPListenThread()
        {
            Thread.CurrentThread.Name = "CellularTcpServer TCPListenThread";

            while (Program.terminateServerThreads == false)
            {
                try
                {
                    if (tcpListener == null)
                    {
                        tcpListener = new TcpListener(IPAddress.Any, CellularSettings.settings.serverPort);
                    }

                    tcpListener.Start();

                    while (Program.terminateServerThreads == false)
                    {
                        TcpClient client = tcpListener.AcceptTcpClient();

                        client.SendBufferSize = MAX_TCP_PACKET_SIZE;
                        client.ReceiveBufferSize = MAX_TCP_PACKET_SIZE;

                        TCPServerConnection newTCPServerConnection = CreateNewConnection(client);

                        Thread clientReadThread = new Thread(new ParameterizedThreadStart(HandleClientReadThread));
                        Thread clientWriteThread = new Thread(new ParameterizedThreadStart(HandleClientWriteThread));
                        clientWriteThread.IsBackground = true;
                        clientReadThread.IsBackground = true;
                        clientWriteThread.Start(newTCPServerConnection);
                        clientReadThread.Start(newTCPServerConnection);
                    }
                }
                catch (SocketException sex)
                {
                    tcpListenerSocketException = sex;
                    tcpListener.Stop();
                }

                //Don't spam too much
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Thread for handling TCP reading
        /// </summary>
        /// <param name="connectionIn">The connection to the client</param>
        /// <returns>None</returns>
        private void HandleClientReadThread(object connectionIn)
        {
            int numberOfBytesRead; //Counter to store the number of bytes received
            Byte[] bytesFrom = new Byte[MAX_TCP_PACKET_SIZE]; //Response from client
            Byte[] clientIv = new Byte[16];
            Byte[] clientHmac = new Byte[32];
            bool shouldClose = false;
            TCPServerConnection connection = (TCPServerConnection)connectionIn;
            Thread.CurrentThread.Name = "CellularTcpServer HandleClientReadThread " + connection.connectionID;

            //Ready true when: error
            while(shouldClose == false && Program.terminateServerThreads == false && connection.shouldClose == false)
            {
                int bytesReceived = 0;
                int numberOfExpectedBytes = 56;

                //Read 56 bytes to get the outer header, iv, hmac and crc
                while (numberOfExpectedBytes > 0)
                {
                    try
                    {
                        numberOfBytesRead = connection.networkStream.Read(bytesFrom, bytesReceived, numberOfExpectedBytes);
                    }
                    catch
                    {
                        connection.shouldClose = true;
                        shouldClose = true;
                        break;
                    }

                    if (numberOfBytesRead == 0)
                    {
                        connection.shouldClose = true;
                        shouldClose = true;
                        break;
                    }

                    bytesReceived += numberOfBytesRead;
                    numberOfExpectedBytes -= numberOfBytesRead;                    
                }

                if (shouldClose)
                {
                    break;
                }

                //Check for valid header
                if (bytesFrom[0] == 0xAA && bytesFrom[1] == 0x55)
                {
                    //Verify IV crc32
                    if (!CRC32.ValidateCRC32(bytesFrom, 0, 56))
                    {
                        connection.shouldClose = true;
                        shouldClose = true;
                        break;
                    }

                    //Check to make sure that the packet size is reasonable
                    //Must be >= 16 and <= 65536
                    bytesReceived = 0;
                    numberOfExpectedBytes = bytesFrom[2];
                    numberOfExpectedBytes <<= 8;
                    numberOfExpectedBytes |= bytesFrom[3];

                    if (numberOfExpectedBytes < 16 || numberOfExpectedBytes > MAX_TCP_PACKET_SIZE
                        || (numberOfExpectedBytes % 16) != 0)
                    {                        
                        connection.shouldClose = true;
                        shouldClose = true;
                        break;
                    }

                    //Else, the entire packet can be read

                    //Save iv and hmac
                    Array.Copy(bytesFrom, 4, clientIv, 0, 16);
                    Array.Copy(bytesFrom, 20, clientHmac, 0, 32);

                    //Read the rest of the packet
                    while (numberOfExpectedBytes > 0)
                    {
                        try
                        {
                            numberOfBytesRead = connection.networkStream.Read(bytesFrom, bytesReceived, numberOfExpectedBytes);                            
                        }
                        catch
                        {
                            connection.shouldClose = true;
                            shouldClose = true;
                            break;
                        }

                        if (numberOfBytesRead == 0)
                        {
                            connection.shouldClose = true;
                            shouldClose = true;
                            break;
                        }

                        bytesReceived += numberOfBytesRead;
                        numberOfExpectedBytes -= numberOfBytesRead;
                    }

                    if (shouldClose)
                    {
                        break;
                    }

                    try
                    {
                        //Try to process the data, increment the errors if it fails
                        bool processSuccessful = CellularTcpServerProcessing.ProcessTCPData(connection, bytesFrom, bytesReceived, clientIv, clientHmac);

                        if (processSuccessful == false)
                        {
                            connection.errorsOnConnection++;
                        }
                    }
                    catch
                    {
                        connection.errorsOnConnection++;
                    }
                }

                //Check if there are too many errors for this connection
                if (connection.errorsOnConnection >= 0x40)
                {
                    Log.WriteErrorLogEntry("CellularTcpServer - Too many errors on TCP connection for IP address: " + connection.clientIpAddress);
                    connection.shouldClose = true;
                    shouldClose = true;
                    break;
                }
            }

            connection.readFinished = true;
        }

        /// <summary>
        /// Thread for handling TCP writing
        /// </summary>
        /// <param name="connectionIn">The connection to the client</param>
        /// <returns>None</returns>
        private void HandleClientWriteThread(object connectionIn)
        {
            bool shouldClose = false;
            TCPServerConnection connection = (TCPServerConnection)connectionIn;
            Thread.CurrentThread.Name = "CellularTcpServer HandleClientWriteThread " + connection.connectionID;

            //Ready true when: error
            while (shouldClose == false && Program.terminateServerThreads == false && connection.shouldClose == false)
            {
                connection.writeEventWaitHandle.WaitOne(1000);

                lock (connection.sendListLock)
                {
                    if (connection.shouldClose && connection.sendList.Count == 0)
                    {
                        shouldClose = true;
                        break;
                    }

                    for (int i = connection.sendList.Count - 1; i >= 0; i--)
                    {
                        byte[] data = connection.sendList.ElementAt(0); //Gets the item at the end of the queue

                        try
                        {
                            connection.networkStream.Write(data, 0, data.Length);

                            //Only delete after successful transmission
                            connection.sendList.RemoveAt(0);
                        }
                        catch
                        {
                            connection.shouldClose = true;
                            shouldClose = true;
                            break;
                        }
                    }
                }
            }

            connection.writeFinished = true;
        }

        /// <summary>
        /// Adds the given data to the queue list (sends on next request from client)
        /// </summary>
        /// <param name="item">CellularQueueItem containing data to send</param>
        /// <returns>None</returns>
        internal void AddItemToQueue(CellularQueueItem item)
        {
            lock(queueListLock)
            {
                queueList.Add(item);
            }
        }

        #endregion
    }
}
