/*
 * Drop-down typography commands show previews in a context menu. Each subclass supplies a numeric
 * prefix, and the base rebuilds the preview list for that prefix when the drop-down content is
 * read, when HasItems is asked or when the menu opens. One lazily created menu is reused, with its
 * ItemsSource pointed at the newest list.
 */
namespace Velmelia.Interop.Persona.Data
{
    using System.Collections.Generic;

    public abstract partial class TypographyCommandWithPreviews : Commands.TextCommand
    {
        /// <summary>
        /// Created on the first read of DropDownContent and then reused, with its ItemsSource
        /// reassigned after each build.
        /// </summary>
        protected PreviewContextMenu m_contextMenu;
        /// <summary>
        /// Holds the preview items from the last build, and is null after SetScale until a builder
        /// runs again.
        /// </summary>
        protected List<PreviewMenuItem> m_items;
        protected double m_scale;

        public override void Execute(object parameter)
        {
        }

        /// <summary>
        /// Discards the built list, so nothing built before the scale change stays in m_items.
        /// </summary>
        public void SetScale(double scale)
        {
            m_scale = scale;
            m_items = null;
        }

        public override object DropDownContent
        {
            get
            {
                // Builds the items on every call, but the menu is created only once. Its
                // ItemsSource is pointed at the current m_items on every call.
                CreateContextMenu();

                if (m_contextMenu == null)
                {
                    m_contextMenu = new PreviewContextMenu();
                }
                m_contextMenu.ItemsSource = m_items;

                System.GC.KeepAlive(this);

                return m_contextMenu;
            }
        }

        protected virtual void CreateContextMenu()
        {
            CreateContextMenu(GetPrefix());
        }

        protected virtual bool HasItems()
        {
            return HasItems(GetPrefix(), false);
        }

        /// <summary>
        /// Whether the previews built for the prefix hold any item.
        /// </summary>
        protected bool HasItems(uint prefix, bool alternateCategory)
        {
            if (alternateCategory)
            {
                CreateContextMenuForAlternateCategory(prefix);
            }
            else
            {
                CreateContextMenu(prefix);
            }
            // Reads m_items straight after the build, so the builder must leave it non-null or
            // Count throws.
            return m_items.Count > 0;
        }

        protected override void OnIsOpenChanged()
        {
            if (IsOpen)
            {
                CreateContextMenu();
                // The menu is null if DropDownContent has never been read, but the list is still
                // rebuilt.
                if (m_contextMenu != null)
                    m_contextMenu.ItemsSource = m_items;
                // Refreshes every item's checked state so its check marks are current when the
                // menu appears.
                foreach(var item in m_items)
                {
                    item.Command.UpdateIsChecked();
                }
            }
            base.OnIsOpenChanged();
        }

        protected abstract uint GetPrefix();
    }

    public class StylisticSetsTypographyCommand : TypographyCommandWithPreviews
    {
        public override string IconName => "stylistic_sets";

        protected override uint GetPrefix()
        {
            return 1936947320u;
        }
    }

    public class CharacterVariantsTypographyCommand : TypographyCommandWithPreviews
    {
        public override string IconName => "character_variants";

        protected override uint GetPrefix()
        {
            return 1668708472u;
        }
    }

    public class SwashTypographyCommand : TypographyCommandWithPreviews
    {
        public override string IconName => "swash";

        /// <summary>
        /// Swash switches both the drop-down build and HasItems to the alternate-category builder.
        /// </summary>
        protected override void CreateContextMenu()
        {
            CreateContextMenuForAlternateCategory(GetPrefix());
        }

        protected override bool HasItems()
        {
            return HasItems(GetPrefix(), true);
        }

        protected override uint GetPrefix()
        {
            return 1937208168u;
        }
    }
}
