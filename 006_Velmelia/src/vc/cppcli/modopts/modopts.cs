/*
 * Declares four empty internal classes that have no members or behavior.
 */
namespace vc.cppcli.modopts
{
    internal class IsChar8_t
    {
    }

    internal class IsChar16_t
    {
    }

    internal class IsChar32_t
    {
    }

    internal class ThisPointer
    {
    }
}
