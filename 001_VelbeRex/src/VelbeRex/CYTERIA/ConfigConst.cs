/*
 * Key names for the user id and server entries; the data keys are short strings that differ from
 * their constant names.
 */
namespace VelbeRex.CYTERIA
{
    public class ConfigConst
    {
        public const string UserId = "UserId";

        //data key
        public const string ServerId = "id";
        public const string SocketAddress = "host";
        public const string SocketPort = "port";
    }
}
