// Stands in for the native engine's linked services. Sign-in stays in force: the stand-in has no
// Dropbox client and no stored account, so the service is not offered and nothing is linked.
internal static unsafe class LinkedServices
{
    internal static nint GetFlagStore()
    {
        return 0;
    }

    internal static nint GetDropboxFlag(nint flagStore)
    {
        return 0;
    }

    internal static bool QueryFlagStateAsBool(nint flag)
    {
        return false;
    }

    internal static DropboxClient* GetDropboxClient()
    {
        return null;
    }

    internal static bool IsClientLinked(DropboxClient* client)
    {
        return false;
    }

    internal static void ForgetDropboxAccessToken(DropboxClient* client)
    {
    }
}
