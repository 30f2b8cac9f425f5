/*
 * Adds only an empty public constructor to Forms.Welcome.ArtistPage.
 */
namespace Velmelia.Interop.Persona.Data.Welcome
{
    public class ArtistPage : Forms.Welcome.ArtistPage
    {
        public ArtistPage()
        {
        }
    }
}
