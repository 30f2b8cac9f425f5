namespace Velmelia.Affinity.UI.Studio.Index
{
    /// <summary>
    /// One entry of a suggestion list: the index topic it proposes.
    /// </summary>
    public class SuggestionViewModel
    {
        public SuggestionViewModel(Velmelia.Interop.Persona.Data.TopicModel source)
        {
            Source = source;
        }

        public Velmelia.Interop.Persona.Data.TopicModel Source { get; }
    }
}
