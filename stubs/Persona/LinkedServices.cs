// Stands in for the native engine's linked services. Sign-in stays in force: the stand-in has no
// Dropbox client and no stored account, so the service is not offered and nothing is linked.
internal static unsafe class LinkedServices
{
    internal static void* GetFlagStore()
    {
        return null;
    }

    internal static void* GetDropboxFlag(void* flagStore)
    {
        return null;
    }

    internal static bool QueryFlagStateAsBool(void* flag)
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
