using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Shows and hides the studio pages. A page is named either by its name ("CharacterPage") or
    /// by its numeric UID.
    /// </summary>
    public interface IPageService : IService
    {
        void ShowStudioPage(string pageName);
        void ShowStudioPage(uint pageID);
        void HideStudioPage(uint pageID);

        [return: MarshalAs(UnmanagedType.U1)] bool IsStudioPageSelected(uint pageID);
        [return: MarshalAs(UnmanagedType.U1)] bool IsStudioPageVisible(uint pageID);

        /// <summary>
        /// The page class for a UID, or null for a UID it does not know.
        /// </summary>
        Type GetPageTypeFromUID(uint uid);
    }
}
