/*
 * Declares four empty internal marker types with no members or state.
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
