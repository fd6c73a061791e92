namespace PrideTia.Framing
{
    public enum WrapperType
    {
        Empty,

        Crc32,

        Aes128Cbc,

        Aes128CbcHmac
    }
}
