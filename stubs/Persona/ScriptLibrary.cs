// Stands in for the native engine: the engine's script library (its categories and the scripts in
// them) and the scripting context whose configuration says whether scripts may be edited and
// trusted. The engine is not here: the library holds no category or script, so every check
// refuses, no move happens, and no trusted configuration exists.
using System;

namespace Affinity
{
    /// <summary>
    /// The scripting context the library's scripts run in.
    /// </summary>
    internal sealed class ContextBase
    {
        private ContextBase()
        {
        }

        public static ContextBase CreateCX()
        {
            return new ContextBase();
        }
    }

    internal static class ContextBaseTarget
    {
        /// <summary>
        /// Whether the context has a configuration that allows scripts to be edited and trusted.
        /// </summary>
        public static bool HasTrustedConfiguration(ContextBase context)
        {
            return false;
        }
    }

    /// <summary>
    /// The library's categories and scripts, by index. A check answers 0 when the operation is
    /// allowed, otherwise the reason it is refused.
    /// </summary>
    internal static class ContentBaseTarget
    {
        public enum CategoryOperation
        {
            Delete,
            Rename,
            Duplicate,
            AddScripts,
        }

        public enum ItemOperation
        {
            Rename,
            Edit,
            Delete,
        }

        /// <summary>
        /// The reason given for an index that names no category or script.
        /// </summary>
        private const int NoSuchEntry = 1;

        public static int CheckCategoryOperation(CategoryOperation operation, UInt64 categoryIndex)
        {
            return NoSuchEntry;
        }

        public static int CheckItemOperation(ItemOperation operation, UInt64 itemIndex, UInt64 categoryIndex)
        {
            return NoSuchEntry;
        }

        public static bool CanMoveCategoryUp(UInt64 categoryIndex)
        {
            return false;
        }

        public static bool CanMoveCategoryDown(UInt64 categoryIndex)
        {
            return false;
        }

        public static void MoveCategoryUp(UInt64 categoryIndex)
        {
        }

        public static void MoveCategoryDown(UInt64 categoryIndex)
        {
        }

        public static void DuplicateCategory(UInt64 categoryIndex)
        {
        }

        public static bool MoveScript(UInt64 sourceCategoryIndex, UInt64 sourceIndex, UInt64 targetCategoryIndex, UInt64 targetIndex, bool after)
        {
            return false;
        }

        public static bool MoveCategory(UInt64 sourceIndex, UInt64 targetIndex, bool after)
        {
            return false;
        }
    }
}
