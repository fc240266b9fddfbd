// The native timestamp under each spelling the code reads it by: seconds since 1 Jan 1970, passed
// on as a plain count (Module1.FromUnixSeconds converts it).
public unsafe partial struct datetime_t
{
    internal ulong seconds;
    public static implicit operator ulong(datetime_t time) => time.seconds;
}

namespace eka
{
    public unsafe partial struct datetime_t
    {
        internal ulong seconds;
        public static implicit operator ulong(datetime_t time) => time.seconds;
    }
}

namespace eka.types
{
    public unsafe partial struct datetime_t
    {
        internal ulong seconds;
        public static implicit operator ulong(datetime_t time) => time.seconds;
    }
}

namespace eka.types.postm
{
    public unsafe partial struct datetime_t
    {
        internal ulong seconds;
        public static implicit operator ulong(datetime_t time) => time.seconds;
    }
}
