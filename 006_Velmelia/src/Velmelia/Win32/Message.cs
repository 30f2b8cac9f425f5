/*
 * Declares an empty message type that has only a parameterless constructor.
 */
namespace Velmelia.Win32
{
    public class Message
    {
        public Message()
        {
        }
    }
}
