/*
 * Document preset entry for the home screen, holding a subtitle, an icon name and a pin state as
 * change-notifying properties, and owning a PresetOptionsHandle to native preset options. The ID
 * encodes the kind of preset: -1 marks a placeholder and any positive ID a user preset. Filter
 * combines the pinned-only switch with a case-insensitive substring search over title and
 * subtitle. When disposing, the options handle is disposed in a finally block after base disposal,
 * so it is released even if the base throws.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Media;

using Affinity;

namespace Velmelia.Interop.Persona.Data.Home
{
    public partial class PresetHomeItem : DocumentHomeItem
    {
        private string m_iconName;
        private string m_subTitle;
        private bool m_pinned;
        private readonly PresetOptionsHandle m_options = new PresetOptionsHandle();
        private bool m_requiresRotate;
        private ObservableCollection<SolidColorBrush> m_formatSwatch;

        public virtual string SubTitle
        {
            get { return m_subTitle; }
            set
            {
                if (!Equals(m_subTitle, value))
                {
                    m_subTitle = value;
                    OnPropertyChanged("SubTitle");
                }
            }
        }

        public virtual bool IsPinned
        {
            get { return m_pinned; }
            set
            {
                if (!Equals(m_pinned, value))
                {
                    m_pinned = value;
                    OnPropertyChanged("IsPinned");
                }
            }
        }

        public virtual string IconName
        {
            get { return m_iconName; }
            set
            {
                if (!Equals(m_iconName, value))
                {
                    m_iconName = value;
                    OnPropertyChanged("IconName");
                }
            }
        }

        public bool IsTemplate => false;

        public bool IsPlaceholder
        {
            // ID 0 counts as neither a placeholder nor a user preset.
            get { return ID == -1; }
        }

        public bool IsUser
        {
            get { return ID > 0; }
        }

        public override bool Filter(string filterText, bool pinned)
        {
            // With pinned-only filtering on, an unpinned preset is rejected before any text is
            // compared.
            if (pinned && !m_pinned)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(filterText))
            {
                // The null-conditional turns a null Title or SubTitle into a false test, because a
                // null int? compared with >= 0 is false; an item with both null fails any
                // non-empty filter. Example: filter "a4" matches subtitle "A4 Portrait" regardless
                // of case.
                bool result = (Title?.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0) ||
                       (SubTitle?.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
                // Keeps this instance reachable until after the comparisons, so it cannot be
                // finalized while its properties are still being read.
                GC.KeepAlive(this);

                return result;
            }

            GC.KeepAlive(this);
            return true;
        }

        protected override unsafe void DisposeManagedResources()
        {
            // Passing a null void pointer selects the void* overload of op_Assign, which clears
            // the held native options.
            m_options.op_Assign((void*)null);
            GC.KeepAlive(this);
        }

        public void ResetState()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    m_options.Dispose();
                }
            }
            else
            {
                // When disposing is false, the options handle is not touched here; only the base
                // cleanup runs.
                base.Dispose(false);
            }
        }
    }
}
