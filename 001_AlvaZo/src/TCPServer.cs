using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PrideTia.Framing;

namespace AlvaZo
{
	//The TCPServer is a primary interface for the client applications for data and control.  Each client will spawn two threads to read or write.
	class TCPServer
	{
		//Singleton pattern
		private TCPServer()
		{
			tcpConnectionList = new List<TCPServerConnection>();
			tcpConnectionListLock = new Object();

			StartThreads();
		}

		static private TCPServer instance = null;
		static private Object objLock = new Object();
		static internal TCPServer INSTANCE { get { lock (objLock) { if (instance == null) { instance = new TCPServer(); } } return instance; } }


		private Thread tcpListenThread = null;
		private Thread tcpConnectionThread = null;
		private uint nextConnectionID = 0;

		internal List<TCPServerConnection> tcpConnectionList = null;
		internal Object tcpConnectionListLock = null;
		internal bool resetListener = false;

		private SocketException tcpListenerSocketException = null;
		private TcpListener tcpListener = null;


		const int MIN_TCP_PACKET_SIZE = 16;
		const int MAX_TCP_PACKET_SIZE = 65536;
		internal const int OPTIMAL_PACKET_SIZE = 64512;	//MAX_TCP_PACKET_SIZE - 1024

		internal void StopServer()
		{
			if (tcpListener != null) { tcpListener.Stop(); }
			lock (tcpConnectionListLock)
			{
				while (tcpConnectionList.Count > 0)
				{
					TCPServerConnection client = tcpConnectionList.ElementAt(0);
					client.tcpClient.Close(); client.networkStream.Close();
					client.ReleaseNfoFileLocks();
					tcpConnectionList.RemoveAt(0);
				}
			}
			resetListener = true;
		}

		internal void StartThreads()
		{
			if (tcpConnectionThread == null || tcpConnectionThread.IsAlive == false) { tcpConnectionThread = new Thread(ConnectionThread); tcpConnectionThread.IsBackground = true; tcpConnectionThread.Start(); }
			if (tcpListenThread == null || tcpListenThread.IsAlive == false) { tcpListenThread = new Thread(TCPListenThread); tcpListenThread.IsBackground = true; tcpListenThread.Start(); }
		}

		private TCPServerConnection CreateNewConnection(TcpClient clientIn)
		{
			TCPServerConnection con;
			lock (tcpConnectionListLock)
			{
				con = new TCPServerConnection(clientIn, nextConnectionID++);
				tcpConnectionList.Add(con);
				Program.totalConnections++;
			}
			return con;
		}

		//This thread just checks for finished client connections to close / remove them
		private void ConnectionThread()
		{
			Thread.CurrentThread.Name = "TCPServer ConnectionThread";

			//We need a temporary list to remove closed/invalid connections
			List<TCPServerConnection> removeList = new List<TCPServerConnection>();

			//This looks overly complex, but we need to ensure that the threads are not reading/sending data to/from the client we are closing
			while (Program.terminateServerThreads == false)
			{
				Thread.Sleep(1000);
				lock (tcpConnectionListLock)
				{
					foreach (TCPServerConnection client in tcpConnectionList)
					{
						if (client.readFinished == true && client.writeFinished == true) { client.tcpClient.Close(); client.networkStream.Close(); client.ReleaseNfoFileLocks(); removeList.Add(client); }
						else { client.CheckNfoFileLocks(); }
					}

					foreach (TCPServerConnection client in removeList) { tcpConnectionList.Remove(client); Program.totalConnections--; }
					removeList.Clear();
				}
			}
		}

		//Sometimes we can get errors if the socket suddenly closes/terminates.  Loop continuously waiting for connections.
		private void TCPListenThread()
		{
			Thread.CurrentThread.Name = "TCPServer TCPListenThread";

			while (Program.terminateServerThreads == false)
			{
				try
				{
					//Initialization/reset can happen in this thread
					if (tcpListener == null || resetListener == true) { tcpListener = new TcpListener(IPAddress.Any, TCPServerSettings.settings.port); resetListener = false; }

					tcpListener.Start();

					//Loop permanently unless there is an exception
					while (Program.terminateServerThreads == false)
					{
						//Block on listen for a new client socket, apply preferred tcp packet sizes to it
						TcpClient newClient = tcpListener.AcceptTcpClient(); newClient.SendBufferSize = MAX_TCP_PACKET_SIZE; newClient.ReceiveBufferSize = MAX_TCP_PACKET_SIZE;


						TCPServerConnection serverConnection = CreateNewConnection(newClient);

						//Spawn threads to manage the connection
						Thread handleReadThread = new Thread(HandleClientReadThread);
						Thread handleWriteThread = new Thread(HandleClientWriteThread);
						handleWriteThread.IsBackground = true; handleReadThread.IsBackground = true;
						handleWriteThread.Start((Object)serverConnection); handleReadThread.Start((Object)serverConnection);
					}
				}
				catch (Exception ex)
				{
					//Handles specific network I/O errors
					if (ex is SocketException) { SocketException tempSocketException = (SocketException)(Object)ex; tcpListenerSocketException = tempSocketException; }
					tcpListener.Stop();
				}

				Thread.Sleep(1000);
			}
		}

		//Continuously attempt to read commands and data from client socket.
		private void HandleClientReadThread(Object connectionIn)
		{
			int bytesRead; int pos; int bytesLeft;
			byte[] receiveBuffer = new byte[MAX_TCP_PACKET_SIZE];
			byte[] packetHeader = new byte[16];
			byte[] packetHmac = new byte[32];

			bool endThreadLoop = false;

			TCPServerConnection serverConnection = (TCPServerConnection)connectionIn;
			Thread.CurrentThread.Name = "TCPServer HandleClientReadThread " + serverConnection.connectionID;

			while (endThreadLoop == false && Program.terminateServerThreads == false && serverConnection.shouldClose == false)
			{
				//Read the first part of packet, the packet length is the everything that follows
				pos = 0; bytesLeft = 56;
				while (bytesLeft > 0)
				{

					try { bytesRead = serverConnection.networkStream.Read(receiveBuffer, pos, bytesLeft); }
					catch { serverConnection.shouldClose = true; endThreadLoop = true; break; }

					if (bytesRead == 0) { serverConnection.shouldClose = true; endThreadLoop = true; break; }
					pos += bytesRead; bytesLeft -= bytesRead;
				}
				if (endThreadLoop == true) { break; }

				if (receiveBuffer[0] == 0xAA && receiveBuffer[1] == 0x55)
				{
					if (CRC32.ValidateCRC32(receiveBuffer, 0, 56) == false) { serverConnection.shouldClose = true; endThreadLoop = true; break; }

					pos = 0;

					bytesLeft = receiveBuffer[2]; bytesLeft <<= 8; bytesLeft |= receiveBuffer[3];
					if (bytesLeft < MIN_TCP_PACKET_SIZE || bytesLeft > MAX_TCP_PACKET_SIZE || bytesLeft % 16 != 0) { serverConnection.shouldClose = true; endThreadLoop = true; break; }
					Array.Copy(receiveBuffer, 4, packetHeader, 0, 16);
					Array.Copy(receiveBuffer, 20, packetHmac, 0, 32);

					//Read in the rest of the message.
					while (bytesLeft > 0)
					{

						try { bytesRead = serverConnection.networkStream.Read(receiveBuffer, pos, bytesLeft); }
						catch { serverConnection.shouldClose = true; endThreadLoop = true; break; }

						if (bytesRead == 0) { serverConnection.shouldClose = true; endThreadLoop = true; break; }
						pos += bytesRead; bytesLeft -= bytesRead;
					}
					if (endThreadLoop == true) { break; }

					try
					{
						Boolean ret = TCPServerProcessing.ProcessTCPData(serverConnection, receiveBuffer, pos, packetHeader, packetHmac);
						if (ret == false) { serverConnection.errorsOnConnection++; }
					}
					catch { serverConnection.errorsOnConnection++; }
				}

				//After 64 malformed packets, we disconnect
				if (!(serverConnection.errorsOnConnection < 64)) { Log.WriteErrorLogEntry("Too many errors on TCP connection for IP address: " + serverConnection.clientIpAddress); serverConnection.shouldClose = true; endThreadLoop = true; break; }
			}

			//We are done reading from the connection.  If we just broke the while loop, then the other thread remains dependant on this thread to error out.
			serverConnection.readFinished = true;
		}

		//This thread just waits for signals from other threads, and then sends all data in the buffer.
		private void HandleClientWriteThread(Object connectionIn)
		{
			Boolean endThreadLoop = false;
			TCPServerConnection serverConnection = (TCPServerConnection)connectionIn;
			Thread.CurrentThread.Name = "TCPServer HandleClientReadThread " + serverConnection.connectionID;

			while (endThreadLoop == false && Program.terminateServerThreads == false && serverConnection.shouldClose == false)
			{
				serverConnection.writeEventWaitHandle.WaitOne(1000);
				
				lock (serverConnection.sendListLock)
				{
					if (serverConnection.shouldClose == true && serverConnection.sendList.Count == 0) 
					{
						//The other thread on this connection is already broken.  So we are done.
						endThreadLoop = true;
						break;
					}

					for (int i = serverConnection.sendList.Count - 1; i >= 0; i--)
					{
						byte[] sendBuffer = serverConnection.sendList.ElementAt(0);
						try 
						{ 
							serverConnection.networkStream.Write(sendBuffer, 0, sendBuffer.Length);
							serverConnection.sendList.RemoveAt(0);
						}
						catch
						{
							serverConnection.shouldClose = true;
							endThreadLoop = true; 
							break;
						}
					}
				}
			}

			//We are done writing to the connection.  The read thread will break when it errors out attempting to read from it.
			serverConnection.writeFinished = true;
		}

		internal void BroadcastData(TCPServerConnection tcpServerConnectionIn, byte[] bufferIn)
		{
			lock (tcpConnectionListLock)
			{
				foreach (TCPServerConnection serverConnection in tcpConnectionList)
				{
					if (serverConnection.writeFinished == false && serverConnection.wantsBroadcasts == true)
					{
						//Right now, only broadcast to endpoints that share the same orgId as the one sending the data.
						if ((string.Compare(serverConnection.organizationId, tcpServerConnectionIn.organizationId))==0)
						{ 
							lock (serverConnection.sendListLock) { serverConnection.sendList.Add(bufferIn); }
							serverConnection.writeEventWaitHandle.Set();
						}
					}
				}
			}
		}

		internal void UpdateClientsBroadcast(TCPServerConnection tcpServerConnectionIn, byte[] bufferIn)
		{
			lock (tcpConnectionListLock)
			{
				foreach (TCPServerConnection serverConnection in tcpConnectionList)
				{
					if (serverConnection.writeFinished == false)						
					{
						//Right now, only broadcast to endpoints that share the same orgId as the one sending the data.
						if ((string.Compare(serverConnection.organizationId, tcpServerConnectionIn.organizationId))==0)
						{ 
							lock (serverConnection.sendListLock) { serverConnection.sendList.Add(bufferIn); }
							serverConnection.writeEventWaitHandle.Set();
						}
					}
				}
			}
		}

	}
}
