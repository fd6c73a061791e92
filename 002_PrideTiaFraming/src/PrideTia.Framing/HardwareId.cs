namespace PrideTia.Framing
{
    /// <summary>
    ///   Hardware id of a device: four 32-bit words. All ones address any device.
    /// </summary>
    public class HardwareId
    {
        private readonly uint[] hids;

        public HardwareId(uint hid0)
            : this(hid0, 0, 0, 0)
        {
        }

        public HardwareId(uint hid0, uint hid1, uint hid2, uint hid3)
        {
            this.hids = new uint[] { hid0, hid1, hid2, hid3 };
        }

        public uint Hid0
        {
            get { return this.hids[0]; }
        }

        /// <summary>
        ///   The 16 bytes of the id: Hid0 to Hid3, big-endian.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] bytes = new byte[16];
            for (int i = 0; i < 4; i++)
            {
                Frame.WriteUInt32(bytes, 4 * i, this.hids[i]);
            }
            return bytes;
        }
    }
}
