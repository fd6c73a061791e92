using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace AlvaZo
{
    /// <summary>
    /// State for one client connection. sendList is guarded by sendListLock and nfoFileList by
    /// nfoFileListLock, so other threads touch them only under their lock.
    /// </summary>
    public class TCPServerConnection : IDisposable
    {
        internal TcpClient tcpClient;
        internal NetworkStream networkStream;

        internal uint connectionID;

        internal bool readFinished;             // set to true when the read thread has no more data to read and can finish
        internal bool writeFinished;            // set to true when the write thread has no more data to write and can finish
        internal bool shouldClose;              // set to true when we want the write thread to write out all pending data and then close the connection

        internal List<byte[]> sendList;
        internal object sendListLock;

        internal bool isAuthenticated;
        internal bool wantsBroadcasts;
        internal List<string> nfoFileList;
        internal object nfoFileListLock;

        /// <summary>
        /// Auto-reset: each Set releases one waiting thread and the handle returns to unsignalled,
        /// so several Sets while nobody waits count as one.
        /// </summary>
        internal EventWaitHandle writeEventWaitHandle;

        internal int errorsOnConnection;        // this is the number of errors that have happened on this connection

        internal string clientIpAddress;
        internal byte[] guid;
        internal string organizationId;

        internal byte[] tcpEncryptionKeyInbound;
        internal byte[] tcpEncryptionKeyOutbound;
        internal byte[] hmacBytes;

        internal TCPServerOrganization.Role role;

        internal TCPServerConnection(TcpClient tcpClientIn, uint connectionIDIn)
        {
            tcpClient = tcpClientIn;
            connectionID = connectionIDIn;

            readFinished = false;
            writeFinished = false;
            shouldClose = false;

            isAuthenticated = false;
            wantsBroadcasts = false;

            networkStream = tcpClient.GetStream();
            networkStream.ReadTimeout = 10000;      // 10 second read timeout
            networkStream.WriteTimeout = 10000;     // 10 second write timeout

            sendList = new List<byte[]>();
            sendListLock = new object();

            nfoFileList = new List<string>();
            nfoFileListLock = new object();

            writeEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            errorsOnConnection = 0;

            // Copied to a string while the socket is open, since RemoteEndPoint cannot be read
            // once the socket is disposed. The cast holds for TCP over IPv4 or IPv6.
            clientIpAddress = ((System.Net.IPEndPoint)tcpClient.Client.RemoteEndPoint).Address.ToString();
        }
        /// <summary>
        /// Only the wait handle is released here; tcpClient and networkStream are not closed by
        /// Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                writeEventWaitHandle.Close();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Records a path so its lock can be released later. A duplicate path is stored again, and
        /// Remove drops only the first copy.
        /// </summary>
        internal void AddNfoFile(string nfoFilePath)
        {
            lock (nfoFileListLock)
            {
                nfoFileList.Add(nfoFilePath);
            }
        }
        internal void RemoveNfoFile(string nfoFilePath)
        {
            lock (nfoFileListLock)
            {
                nfoFileList.Remove(nfoFilePath);
            }
        }
        /// <summary>
        /// Releases the lock on every tracked path under this connection's id; the list itself is
        /// not cleared.
        /// </summary>
        internal void ReleaseNfoFileLocks()
        {
            lock (nfoFileListLock)
            {
                foreach (string tempNfoFilePath in nfoFileList)
                {
                    NfoFileIO.ReleaseNfoFileLock(tempNfoFilePath, connectionID);
                }
            }
        }
        internal void CheckNfoFileLocks()
        {
            // Released paths are collected first and removed after the scan, because removing from
            // nfoFileList inside its own foreach throws InvalidOperationException.
            List<string> releasedFilePaths = new List<string>();

            lock (nfoFileListLock)
            {
                foreach (string tempNfoFilePath in nfoFileList)
                {
                    bool wasFileReleased = NfoFileIO.ReleaseNfoFileLockIfIdle(tempNfoFilePath, 5);      // 5 minute timeout. if the same connection has been holding the lock on the nfo file for 5 minutes, we release the lock
                    if (wasFileReleased)
                    {
                        releasedFilePaths.Add(tempNfoFilePath);
                    }
                }
                foreach (string tempNfoFilePath in releasedFilePaths)
                {
                    nfoFileList.Remove(tempNfoFilePath);
                }
            }
        }
    }
}
