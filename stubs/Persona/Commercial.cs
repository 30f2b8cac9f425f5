// Stands in for the native engine's edition and licence checks. The checks stay in force: the
// stand-in holds no licence, so the commercial edition is not enabled and the pro colour select
// tool may not be used.
internal static class Commercial
{
    internal static bool IsEnabled
    {
        get { return false; }
    }
}

internal static class UseHelper
{
    internal static bool MayUseProColourSelectTool()
    {
        return false;
    }
}
