namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// One place a master can be put: its label, where it starts in the master and in the target
    /// spread, and how many pages it covers. The master placement dialog fills these in by index.
    /// </summary>
    public class DestinationPage
    {
        public string Label { get; set; }

        public int MasterPageOffset { get; set; }

        public int TargetPageOffset { get; set; }

        public int PageCount { get; set; }
    }
}
