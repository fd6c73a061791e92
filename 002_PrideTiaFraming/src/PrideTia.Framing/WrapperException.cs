using System;

namespace PrideTia.Framing
{
    public class WrapperException
        : Exception
    {
        public WrapperException()
            : base()
        {
        }

        public WrapperException(string message)
            : base(message)
        {
        }

        public WrapperException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
