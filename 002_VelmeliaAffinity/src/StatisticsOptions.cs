using System;

namespace Velmelia.Affinity
{
    /// <summary>
    /// Options for sending statistics. As a set of flags, despite being meaningful alone <see cref="All"/> should not be used as it
    /// allows for growth in the set of statistics, and you start sending new statistics you did not expect.
    /// </summary>
    [Flags]
    public enum StatisticsOptions
    {
        /// <summary>
        /// Each option is a separate bit, so options combine with |. None sends no statistics.
        /// </summary>
        None = 0,
        /// <summary>
        /// Explicit single bits keep stored or transmitted values stable. Add new options on the
        /// next unused bit and never renumber existing ones.
        /// </summary>
        MachineId = 1 << 0,
        ApplicationVersion = 1 << 1,
        /// <summary>
        /// <see cref="WMIStatistics.ComputerSystem"/>
        /// </summary>
        ComputerSystem = 1 << 2,
        /// <summary>
        /// <see cref="WMIStatistics.Cpu"/>
        /// </summary>
        Cpus = 1 << 3,
        /// <summary>
        /// <see cref="WMIStatistics.DiskDrives"/>
        /// </summary>
        DiskDrives = 1 << 4,
        /// <summary>
        /// <see cref="WMIStatistics.OperatingSystem"/>
        /// </summary>
        OperatingSystem = 1 << 5,
        /// <summary>
        /// <see cref="WMIStatistics.VideoControllers"/>
        /// </summary>
        VideoControllers = 1 << 6,
    }
}
