/*
 * Declares cache sizing, reset and flush controls for an enumerator; the top trim limit may be
 * given as a ratio or a SourcePosition.
 */
namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
    public interface ICachingEnumerator
    {
        int CacheSize { get; }

        void SetCacheSize(int size);

        void SetCacheSize(int size, double topLimitTrimRatio);

        void SetCacheSize(int size, SourcePosition topLimitTrim);

        void ResetCache();

        bool FlushCache(int startingIndex, bool towardStart);
    }
}
