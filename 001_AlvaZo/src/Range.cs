/*
 * Holds a location and a size as two unsigned integers, both set by the constructor.
 */
using System;

namespace AlvaZo
{
    class Range
    {
        internal uint location;
        internal uint size;

        internal Range(uint locationIn, uint sizeIn)
        {
            location = locationIn;
            size = sizeIn;
        }
    }
}
