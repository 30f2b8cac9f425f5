/*
 * Six statuses numbered zero to five; OK is zero, the defaulted value.
 */
namespace Velmelia.Interop.Persona.Data
{
    public enum BookChapterStatus
    {
        OK,
        Open,
        Locked,
        Missing,
        OutOfDate,
        Restricted
    }
}
