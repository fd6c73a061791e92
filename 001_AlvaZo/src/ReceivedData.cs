/*
 * Holds a received frame together with the device input source it came from, both set by the
 * constructor.
 */
using PrideTia.Framing;

namespace AlvaZo
{
    class ReceivedData
    {
        internal Frame frame;
        internal DeviceInputSource inputSource;

        internal ReceivedData(Frame frameIn, DeviceInputSource inputSourceIn)
        {
            frame = frameIn;
            inputSource = inputSourceIn;
        }
    }
}
