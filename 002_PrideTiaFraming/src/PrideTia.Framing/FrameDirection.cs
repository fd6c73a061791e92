namespace PrideTia.Framing
{
    public enum FrameDirection : int
    {
        FromDevice = 0,

        ToDevice = 1
    }
}
