/*
 * Plain data holders for licence information: a time-limited licence with its total and remaining
 * day counts, and an acquire result whose state may be absent.
 */
using System;
using System.Windows;

namespace Velmelia.Interop.Persona
{
    public class InteropLicenceTimeLimited
    {
        public InteropLicenceTimeLimitedState state;
        public UInt32 totalDays;
        public UInt32 remainingDays;
    };

    public class InteropAcquireLicenceInfo
    {
        public InteropAcquireLicenceState? state;
        public InteropLicenceInfo licence;
    }
}
