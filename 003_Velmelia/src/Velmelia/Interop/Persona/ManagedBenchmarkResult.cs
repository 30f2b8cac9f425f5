/*
 * Immutable record of one adapter's benchmark result. It holds the adapter name and its average
 * GPU and CPU frame times, each set once in the constructor and exposed through virtual getters.
 */
namespace Velmelia.Interop.Persona
{
	public class ManagedBenchmarkResult
	{
        private string m_adapterName;
        private double m_averageGpuFrameTime;
        private double m_averageCpuFrameTime;

        /// <summary>
        /// The values are stored exactly as given, with no range check and no unit conversion, so
        /// negative or NaN times pass through unchanged.
        /// </summary>
        public ManagedBenchmarkResult(string adapterName, double averageGpuFrameTime, double averageCpuFrameTime)
        {
            m_adapterName = adapterName;
            m_averageGpuFrameTime = averageGpuFrameTime;
            m_averageCpuFrameTime = averageCpuFrameTime;
        }

        // Properties
        //
        public virtual string AdapterName
        {
            get
            {
                return m_adapterName;
            }
        }

        public virtual double AverageGpuFrameTime
        {
            get
            {
                return m_averageGpuFrameTime;
            }
        }

        public virtual double AverageCpuFrameTime
        {
            get
            {
                return m_averageCpuFrameTime;
            }
        }
	}
}
