namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Numbers representing the CICP colour primaries
    /// </summary>
    public enum CicpPrimaries
    {
        /// <summary>
        /// Values are the CICP code points themselves, so they must not be renumbered; the gaps are
        /// intentional.
        /// </summary>
        BT709 = 1,
        BT601_6 = 5,
        BT601_5 = 6,
        BT2020 = 9,
        P3D65 = 12
    }

    /// <summary>
    /// These values are also CICP code points and must stay as written, gaps included.
    /// </summary>
    public enum CicpTransferFunction
    {
        BT709 = 1,
        BT601 = 6,
        BT2020 = 14,
        BT2100 = 15,
        PQ = 16,
        HLG = 18
    }
}
