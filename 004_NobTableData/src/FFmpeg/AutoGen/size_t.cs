/*
 * A struct that wraps one unsigned 32-bit value.
 */
using FFmpeg.AutoGen;
namespace FFmpeg.AutoGen
{
    public struct size_t
    {
        public uint value;
    }
}
