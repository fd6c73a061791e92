/*
 * Stores and reads fixed-size device packets and historical data chunks in per-record files, where
 * a record's byte offset is its sequence number (dsn) times the record length, and builds compact
 * quick-trend summaries from stored packets. Saves update the matching .nfo file with the next dsn
 * through NfoFileIO. The file methods, apart from DeleteNfoCompanionFile, serialise on
 * FileIO.INSTANCE.serverFileLock, so saves and reads do not overlap. GetQuickTrendData calls the
 * per-device Fill methods, and those rely on the Validate methods to check each packet's embedded
 * dsn before copying any field.
 */
using System;
using System.Linq;
using System.IO;
using PrideTia.Protobufs;

namespace AlvaZo
{
    static class DatFileIO
    {
        /// <summary>
        /// Writes vitalsData to the .dat file and returns 1 only when the .nfo update also
        /// succeeds, otherwise 0; dsnOut receives the dsn that follows the last packet written.
        /// </summary>
        internal static byte SaveData(byte[] vitalsData, int vitalsDataLength, string filePathWithoutExtention, uint uploadDsn, uint packetlength, ref uint dsnOut)
        {
            byte success = 0;
            dsnOut = 0;

            // WVSM inactive packet value
            byte deviceIndicator = 0x3F;
            // 256-byte packets use a different fill byte from every other length, so the all-fill
            // comparison pattern depends on packetlength.
            if (packetlength == 256)
                deviceIndicator = 0x45;

            // Every byte is the fill value; a packet equal to this pattern is treated as empty and
            // skipped during the search below.
            byte[] inactivePacket = new byte[packetlength];

            for (int i = 0; i < inactivePacket.Length; i++)
                inactivePacket[i] = (byte)deviceIndicator;

            // The shared lock keeps this write and the .nfo update from interleaving with other
            // saves and reads of server files.
            lock (FileIO.INSTANCE.serverFileLock)
            {
                // Write Trend Data bytes
                try
                {
                    // OpenOrCreate does not truncate, so bytes outside the range written here stay
                    // in the file.
                    using (FileStream stream = File.Open(filePathWithoutExtention + ".dat", FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                    {
                        byte[] individualPacket = new byte[packetlength];
                        byte[] packetData = new byte[vitalsDataLength]; // default incase nothing is found
                        // Unless a later match replaces it, the whole buffer is written starting
                        // at uploadDsn.
                        Array.Copy(vitalsData, packetData, packetData.Length);

                        bool inactivePacketFound = false;
                        uint vitalsIndex = uploadDsn;
                        // Only whole packets are examined; for a packetlength other than 512 or
                        // 256 no case matches, so the default buffer is kept.
                        for (int i = 0; i < vitalsDataLength / packetlength; i++)
                        {
                            Array.Copy(vitalsData, (i * packetlength), individualPacket, 0, packetlength);
                            switch (packetlength)
                            {
                                case 512:
                                    // validate vitals data
                                    if (WvsmIO.INSTANCE.ValidateData(individualPacket))
                                    {
                                        if (!Enumerable.SequenceEqual(individualPacket, inactivePacket))
                                        {
                                            // pick out dsn from individual packet
                                            int dsnEndIndex = (512 * i) + 15;
                                            // For 512-byte packets the dsn is three big-endian
                                            // bytes at packet offsets 15 to 17, for example 0x00
                                            // 0x01 0x2C gives 300.
                                            uint dsn = vitalsData[dsnEndIndex];
                                            dsn <<= 8;
                                            dsn |= vitalsData[dsnEndIndex + 1];
                                            dsn <<= 8;
                                            dsn |= vitalsData[dsnEndIndex + 2];
                                            vitalsIndex = dsn;
                                            inactivePacketFound = true;
                                        }
                                    }
                                    break;
                                case 256:
                                    // validate vitals data
                                    if (WiCapIO.INSTANCE.ValidateData(individualPacket))
                                    {
                                        if (!Enumerable.SequenceEqual(individualPacket, inactivePacket))
                                        {
                                            // pick out dsn from individual packet
                                            int dsnEndIndex = (256 * i) + 16;
                                            // For 256-byte packets the dsn is four big-endian
                                            // bytes at packet offsets 16 to 19.
                                            uint dsn = vitalsData[dsnEndIndex];
                                            dsn <<= 8;
                                            dsn |= vitalsData[dsnEndIndex + 1];
                                            dsn <<= 8;
                                            dsn |= vitalsData[dsnEndIndex + 2];
                                            dsn <<= 8;
                                            dsn |= vitalsData[dsnEndIndex + 3];
                                            vitalsIndex = dsn;
                                            inactivePacketFound = true;
                                        }
                                    }
                                    break;
                            }

                            // The first valid, non-fill packet ends the search, and the data is
                            // cut to start at that packet, so earlier packets are dropped and
                            // later ones are written unchecked.
                            if (inactivePacketFound)
                            {
                                packetData = new byte[vitalsDataLength - (packetlength * i)];
                                Array.Copy(vitalsData, packetlength * i, packetData, 0, packetData.Length);
                                break;
                            }
                        }

                        // Example: packetlength 512, four packets, packet 1 is the first match and
                        // carries dsn 100, so 1536 bytes go to offset 51200.
                        uint index = (uint)(vitalsIndex * packetlength);
                        stream.Seek(index, SeekOrigin.Begin);
                        using (BinaryWriter writer = new BinaryWriter(stream))
                        {
                            writer.Write(packetData, 0, packetData.Length);
                        }
                        // Continuing the example, 100 + 1536 / 512 gives dsnOut 103.
                        dsnOut = (uint)(vitalsIndex + (packetData.Length / packetlength));

                        // Updated nfo file's dsn value
                        bool success2 = NfoFileIO.SetNfoFileDsn(filePathWithoutExtention + ".nfo", dsnOut);

                        // The result reflects only the .nfo update, because any write failure
                        // throws into the catch before this point.
                        if (success2)
                            success = 1;
                    }
                }

                catch
                {
                    // Any exception, including a missing directory or a failed .nfo update,
                    // returns 0; dsnOut may already hold a value if the .nfo step threw.
                    return success;
                }
            }

            return success;
        }

        /// <summary>
        /// Writes each chunk of a historical upload to orgId's folder, in a file whose extension
        /// comes from DataType, then stores the next dsn in the sibling .nfo file.
        /// </summary>
        internal static int SaveHistoricalData(string orgId, HistoricalDataUpload uploadMessage, ref uint dsnOut)
        {
            int historicalDataType = uploadMessage.DataType;
            int saveSuccess = 0;

            // Create valid filepath
            string uniqueInstanceId = System.Text.Encoding.UTF8.GetString(uploadMessage.UniqueInstanceId.ToArray());
            // An id that contains a directory part differs from its own file name and is rejected
            // with 0, so the path stays inside the org folder.
            if (uniqueInstanceId != Path.GetFileName(uniqueInstanceId))
                return 0;

            lock (FileIO.INSTANCE.serverFileLock)
            {
                string completeFilePath = Program.COMMON_SERVER_DATA_PATH + orgId + "/" + uniqueInstanceId;
                // Data types 1, 2 and 3 map to .dat, .daw and .dao; any other value returns 0
                // before anything is written.
                switch(historicalDataType)
                {
                    case 1:         // Data
                        completeFilePath += ".dat";
                        break;
                    case 2:         // Dataw
                        completeFilePath += ".daw";
                        break;
                    case 3:         // Datao
                        completeFilePath += ".dao";
                        break;
                    default:
                        return 0;
                }

                dsnOut = 0;

                // TotalSent sets how many entries of DataChunks are read, and each chunk is placed
                // by its own dsn, so chunks can arrive out of order.
                for (int index = 0; index < uploadMessage.TotalSent; ++index)
                {
                    HistoricalDataChunk chunk = uploadMessage.DataChunks[index];
                    uint dsn = chunk.Dsn;
                    int dataLength = uploadMessage.DataLength;
                    // Example: dsn 5 with DataLength 64 starts writing at byte 320.
                    uint fileOffset = (uint)(dsn * dataLength);
                    byte[] dataTransfer = chunk.HistoricalData.ToByteArray();

                    // Monitor locks are re-entrant, so taking serverFileLock again on the same
                    // thread does not block.
                    lock (FileIO.INSTANCE.serverFileLock)
                    {
                        try
                        {
                            using (FileStream stream = File.Open(completeFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                            {
                                stream.Seek(fileOffset, SeekOrigin.Begin);

                                using (BinaryWriter writer = new BinaryWriter(stream))
                                {
                                    // Exactly DataLength bytes are taken from the chunk; a shorter
                                    // chunk makes Write throw, and the method then returns 0.
                                    writer.Write(dataTransfer, 0, dataLength);

                                    saveSuccess = 1;
                                }
                            }
                        }

                        catch
                        {
                            return 0;
                        }
                        
                    }
                    // dsnOut follows the last chunk in the loop, not the highest dsn seen.
                    dsnOut = dsn + 1;
                }

                
                // Updated nfo file's dsn value
                bool success2 = NfoFileIO.SetNfoFileDsn(FileIO.SafeChangeExtension(completeFilePath, ".nfo"), dsnOut);
                // saveSuccess stays 1 from a successful write even when the .nfo update fails;
                // with zero chunks the result depends only on the .nfo update.
                if (success2)
                    saveSuccess = 1;

                return saveSuccess;
            }
        }

        /// <summary>
        /// Reads up to trendPacketsRequested packets starting at dsnRequested into readBuffer and
        /// returns how many whole packets arrived; a missing file or any error gives 0.
        /// </summary>
        internal static byte ReadData(byte[] readBuffer, int trendPacketsRequested, string filePathWithoutExtention, uint dsnRequested, uint packetLength)
        {
            lock (FileIO.INSTANCE.serverFileLock)
            {
                try
                {
                    using (FileStream stream = File.Open(filePathWithoutExtention + ".dat", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        uint index = (uint)(dsnRequested * packetLength);

                        stream.Seek(index, SeekOrigin.Begin);
                        using (BinaryReader reader = new BinaryReader(stream))
                        {
                            int bytesRead = reader.Read(readBuffer, 0, trendPacketsRequested * (int)packetLength);
                            // A trailing partial packet is not counted; for example, 600 bytes
                            // read with 256-byte packets gives 2.
                            byte packetsRead = (byte)(bytesRead / packetLength);

                            return packetsRead;
                        }
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads one record of dataLength bytes at dsnRequested from the .dat, .daw or .dao file
        /// chosen by dataType, using the same mapping as SaveHistoricalData.
        /// </summary>
        internal static byte ReadHistoricalData(byte[] readBuffer, string filePathWithoutExtention, int dataType, uint dsnRequested, int dataLength)
        {
            lock (FileIO.INSTANCE.serverFileLock)
            {
                try
                {
                    string extention = ".dat";
                    switch (dataType)
                    {
                        case 1:
                            break;
                        case 2:
                            extention = ".daw";
                            break;
                        case 3:
                            extention = ".dao";
                            break;
                        default:
                            return 0;

                    }


                    using (FileStream stream = File.Open(filePathWithoutExtention + extention, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        uint index = (uint)(dsnRequested * dataLength);

                        stream.Seek(index, SeekOrigin.Begin);
                        using (BinaryReader reader = new BinaryReader(stream))
                        {
                            int bytesRead = reader.Read(readBuffer, 0, (int)dataLength);

                            // Returns 1 if any byte was read, even fewer than dataLength, and 0 at
                            // or past the end of the file.
                            return (byte)(bytesRead > 0 ? 1 : 0);
                        }
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Replaces the whole file with rawData under the shared lock and returns false on any
        /// exception.
        /// </summary>
        internal static bool SaveRawData(byte[] rawData, string filePath)
        {
            bool success = false;

            lock (FileIO.INSTANCE.serverFileLock)
            {
                // Write Raw Data to file
                try
                {
                    File.WriteAllBytes(filePath, rawData);
                    success = true;
                }

                catch
                {
                    return success;
                }
            }

           return success;
        }

        /// <summary>
        /// On success the caller's reference is replaced by a new array of the file's bytes; on
        /// failure it is left unchanged and false is returned.
        /// </summary>
        internal static bool ReadRawData(ref byte[] readBuffer, string filePath)
        {
            bool success = false;

            lock (FileIO.INSTANCE.serverFileLock)
            {
                // Read Raw Data from file
                try
                {
                    readBuffer = File.ReadAllBytes(filePath);
                    success = true;
                }

                catch
                {
                    return success;
                }
            }

            return success;
        }

        /// <summary>
        /// Fills quickTrendBuffer with up to 80 four-byte slots, newest first, sampled every 30 dsn
        /// back from dsnRequested, and returns 1, or 2 for device type 6, or 0 for an unsupported
        /// type or any error.
        /// </summary>
        internal static byte GetQuickTrendData(byte[] quickTrendBuffer, byte deviceType, string filePathWithoutExtention, uint dsnRequested)
        {
            lock (FileIO.INSTANCE.serverFileLock)
            {
                try
                {
                    using (FileStream stream = File.Open(filePathWithoutExtention + ".dat", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (BinaryReader reader = new BinaryReader(stream))
                        {
                            int packetLength = 0;

                            // Only types 0 and 6 (512-byte packets) and 1 (256-byte packets) are
                            // supported; all other types return 0 before the buffer is touched.
                            switch (deviceType)
                            {
                                case 0:     //WVSM
                                case 6:     //MiniCap
                                    packetLength = 512;
                                    break;
                                case 1:     //WiCap
                                    packetLength = 256;
                                    break;
                                case 2:     //HMaps
                                case 4:     //Rit
                                case 5:     //WvsmIII-Swifty
                                case 255:   
                                default:
                                    return 0;
                            }

                            // The 320 bytes reset to 255 below are 80 slots of 4 bytes, so slots
                            // that are never filled read as 255.
                            byte[] readBuffer = new byte[packetLength];

                            // Reset quick trend buffer to default value
                            for (int i = 0; i < 320; i++)
                                quickTrendBuffer[i] = 255;

                            // Read 80 records from most recent dsn going backwards
                            for (int i = 0; i < 80; i++)
                            {
                                //set seek position
                                stream.Seek(dsnRequested * packetLength, SeekOrigin.Begin);

                                //retrieve one packet
                                int bytesRead = reader.Read(readBuffer, 0, packetLength);

                                // A short read near the end of the file skips the Fill call and
                                // leaves that slot at 255.
                                if (bytesRead == packetLength)
                                {
                                    switch (deviceType)
                                    {
                                        case 0:     //WVSM
                                            FillWvsmQuickTrendBuffer(quickTrendBuffer, readBuffer, i, dsnRequested);
                                            break;
                                        case 1:     //WiCap
                                            FillWicapQuickTrendBuffer(quickTrendBuffer, readBuffer, i, dsnRequested);
                                            break;
                                        case 6:     //MiniCap
                                            FillMiniCapQuickTrendBuffer(quickTrendBuffer, readBuffer, i, dsnRequested);
                                            break;
                                    }
                                }

                                // Example: starting at dsn 75, packets 75, 45 and 15 are read,
                                // then 15 is below 30 and the loop stops, leaving slots 3 to 79 at
                                // 255.
                                if (dsnRequested >= 30)
                                    dsnRequested -= 30;

                                else
                                    break;
                            }

                            // The value 2 for type 6 reaches the caller only after a successful
                            // read pass.
                            byte result = 1;
                            if (deviceType == 6)
                                result = 2;

                            return result;
                        }
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Writes slot index as four bytes: packet bytes 31 and 30 in that order when the byte at
        /// 32 is zero, then bytes 27 and 28 when neither is 255; any byte not written this way is
        /// set to 255.
        /// </summary>
        internal static void FillWvsmQuickTrendBuffer(byte[] quickTrendBuffer, byte[] readBuffer, int index, uint dsn)
        {
            byte hwError, opStatus;
            int quickTrendIndex = index * 4;

            if (ValidateWvsmDsnAndCrc(readBuffer, dsn) == 1)
            {
                hwError = readBuffer[32];
                opStatus = readBuffer[29];

                if (hwError == 0)
                {
                    quickTrendBuffer[quickTrendIndex] = readBuffer[31];
                    quickTrendBuffer[quickTrendIndex + 1] = readBuffer[30];
                }
                else
                {
                    quickTrendBuffer[quickTrendIndex] = 255;
                    quickTrendBuffer[quickTrendIndex + 1] = 255;
                }

                // Make sure Sp02 dec value is not default (255)
                if (readBuffer[27] != 255 && readBuffer[28] != 255)
                {
                    // The pair is copied only when both bytes differ from 255, so a half-present
                    // value becomes 255 255.
                    quickTrendBuffer[quickTrendIndex + 2] = readBuffer[27];
                    quickTrendBuffer[quickTrendIndex + 3] = readBuffer[28];
                }

                else
                {
                    quickTrendBuffer[quickTrendIndex + 2] = 255;
                    quickTrendBuffer[quickTrendIndex + 3] = 255;
                }

            }
            else
            {
                quickTrendBuffer[quickTrendIndex] = 255;
                quickTrendBuffer[quickTrendIndex + 1] = 255;
                quickTrendBuffer[quickTrendIndex + 2] = 255;
                quickTrendBuffer[quickTrendIndex + 3] = 255;
            }
        }

        /// <summary>
        /// The slot needs both the dsn check and the byte at 23 shifted right by 3 equalling 1,
        /// which holds for values 8 to 15; it then gets bytes 469, 472 and 473 followed by 0.
        /// </summary>
        internal static void FillMiniCapQuickTrendBuffer(byte[] quickTrendBuffer, byte[] readBuffer, int index, uint dsn)
        {
            int quickTrendIndex = index * 4;

            // Need to validate just the significant fields.

            if (ValidateWvsmDsnAndCrc(readBuffer, dsn) == 1 && ((readBuffer[23] >> 3) == 0b1))
            {
                quickTrendBuffer[quickTrendIndex] = readBuffer[469];
                quickTrendBuffer[quickTrendIndex + 1] = readBuffer[472];
                quickTrendBuffer[quickTrendIndex + 2] = readBuffer[473];

                // Should be zero for MiniCap.
                quickTrendBuffer[quickTrendIndex + 3] = 0;

            }
            else
            {
                quickTrendBuffer[quickTrendIndex] = 255;
                quickTrendBuffer[quickTrendIndex + 1] = 255;
                quickTrendBuffer[quickTrendIndex + 2] = 255;
                quickTrendBuffer[quickTrendIndex + 3] = 255;
            }
        }

        /// <summary>
        /// The slot's first pair is bytes 8 and 9 and the second pair is bytes 12 and 13, each
        /// copied only when its own status bits allow and otherwise set to 255.
        /// </summary>
        internal static void FillWicapQuickTrendBuffer(byte[] quickTrendBuffer, byte[] readBuffer, int index, uint dsn)
        {
            byte co2Warning, xpodWarning, xpodDataValid;
            int quickTrendIndex = index * 4;

            if(ValidateWicapDsnAndCrc(readBuffer, dsn) == 1)
            {
                // Bit 0 of byte 251 blocks the first pair, and bit 7 of the same byte blocks the
                // second pair.
                co2Warning = (byte)(readBuffer[251] & 0b00000001);
                xpodWarning = (byte)((readBuffer[251] & 0b10000000) >> 7);
                xpodDataValid = (readBuffer[15]);

                // The first pair also needs the byte at 11 to be zero.
                if (readBuffer[11] == 0 && co2Warning == 0)
                {
                    quickTrendBuffer[quickTrendIndex] = readBuffer[8];
                    quickTrendBuffer[quickTrendIndex + 1] = readBuffer[9];
                }
                else
                {
                    quickTrendBuffer[quickTrendIndex] = 255;
                    quickTrendBuffer[quickTrendIndex + 1] = 255;
                }

                // The second pair needs the byte at 15 to equal 1.
                if (readBuffer[15] == 1 && xpodWarning == 0 && xpodDataValid == 1)
                {
                    quickTrendBuffer[quickTrendIndex + 2] = readBuffer[12];
                    quickTrendBuffer[quickTrendIndex + 3] = readBuffer[13];
                }
                else
                {
                    quickTrendBuffer[quickTrendIndex + 2] = 255;
                    quickTrendBuffer[quickTrendIndex + 3] = 255;
                }

            }
            else
            {
                quickTrendBuffer[quickTrendIndex] = 255;
                quickTrendBuffer[quickTrendIndex + 1] = 255;
                quickTrendBuffer[quickTrendIndex + 2] = 255;
                quickTrendBuffer[quickTrendIndex + 3] = 255;
            }
        }

        internal static void FillHmapsQuickTrendBuffer(byte[] quickTrendBuffer, byte[] readBuffer, int index, uint dsn)
        {

        }

        /// <summary>
        /// Returns -2 unless the first byte is zero, 1 when the big-endian dsn in bytes 15 to 17
        /// equals dsnIn, and -1 otherwise.
        /// </summary>
        internal static int ValidateWvsmDsnAndCrc(byte[] buffer, uint dsnIn)
        {
            if (buffer[0] == 0)
            {
                uint temp1 = buffer[15];

                temp1 <<= 8;
                temp1 |= buffer[16];

                temp1 <<= 8;
                temp1 |= buffer[17];

                if (temp1 == dsnIn)
                {
                    return 1;
                }

                else
                    return -1;
            }
            return -2;
        }

        /// <summary>
        /// Returns -2 when ValidateCRC32 rejects bytes 0 to 255, 1 when the big-endian dsn in bytes
        /// 16 to 19 equals dsnIn, and -1 otherwise.
        /// </summary>
        internal static int ValidateWicapDsnAndCrc(byte[] buffer, uint dsnIn)
        {
            byte[] checkSum = new byte[4];

            if (PrideTia.Framing.CRC32.ValidateCRC32(buffer, 0, 256))
            {
                uint temp1 = buffer[16];

                temp1 <<= 8;
                temp1 |= buffer[17];

                temp1 <<= 8;
                temp1 |= buffer[18];

                temp1 <<= 8;
                temp1 |= buffer[19];

                if (temp1 == dsnIn)
                    return 1;

                else
                    return -1;
            }
            return -2;
        }

        /// <summary>
        /// Deletes the file beside the .nfo that has extension extensionIn and returns 1 when it is
        /// gone or never existed, or 2 after logging a failed delete; no lock is taken here.
        /// </summary>
        internal static byte DeleteNfoCompanionFile(string nfoFilePath, string extensionIn, string patientId)
        {
            string filePath = FileIO.SafeChangeExtension(nfoFilePath, extensionIn);

            if (File.Exists(filePath))
            {
                bool success = FileIO.SafeDelete(filePath);
                if (!success)
                {
                    Log.WriteErrorLogEntry("Failed to delete " + extensionIn + " file " + filePath + " for: " + patientId);
                    return 2;
                }
            }

            // Delete Success
            return 1;
        }
    }
} //AlvaZo
