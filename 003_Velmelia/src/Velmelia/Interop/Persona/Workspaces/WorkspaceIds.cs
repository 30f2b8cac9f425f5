namespace Velmelia.Interop.Persona.Workspaces
{
    /// <summary>
    /// The fixed identifiers (GUID strings) of the program's own workspaces: each is the
    /// workspace's AffinityId, the name its layout and shortcuts are saved under and the id the
    /// persona workspaces are made from (IWorkspaceProviderService.MakeWorkspace). Callers read
    /// them as GUIDs (the workspace editor parses AffinityId with new Guid), so each is a GUID
    /// string, and no two are the same.
    /// </summary>
    public static class WorkspaceIds
    {
        public const string PhotoPersona = "32ee631e-61e3-45fc-b887-4643499b49ae";

        public const string PixelPersona = "16ed624d-6695-434f-af0c-b4857317f601";

        public const string PublisherPersona = "b829862e-0979-4a61-94fa-26faef4f277d";

        public const string DrawPersona = "25d76462-8852-4dbe-8082-bb586aa09ef2";

        public const string DevelopPersona = "f1e7ec96-720d-4eea-9981-d6d62668a231";

        public const string LiquifyPersona = "382238d1-9406-4589-a7a7-3cbf1dba2d74";

        public const string ToneMappingPersona = "2d101f22-4789-47a2-9bd5-6cdde97440c7";

        public const string PanoramaPersona = "36685c52-21d8-419b-b25f-a46313b1f751";

        public const string AstroStackPersona = "253d77bd-19d7-42f3-8157-e06f116e58d6";
    }
}
