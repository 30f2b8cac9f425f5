// Stands in for the native engine's licensing. The licence checks stay in force: the stand-in
// holds no licence, so it answers that no preview licence is held.
internal class LicensingWrapper
{
    private static readonly LicensingWrapper s_instance = new LicensingWrapper();

    internal static LicensingWrapper Instance
    {
        get { return s_instance; }
    }

    internal bool IsPreview
    {
        get { return false; }
    }
}
