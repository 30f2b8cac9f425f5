/*
 * Collects a script's name, description and category. The constructor fills the controls and picks
 * the initial category, and the name handler keeps the accept button enabled only for a non-blank
 * name. OnClosing copies the control values into the read-only properties that callers read
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Captures the title, description and category for a script the user is about to
    /// save. The category matching the preferred index is selected initially, falling
    /// back to the first category when none matches.
    /// </summary>
    public partial class ScriptDetailsDialog : AffinityDialog
    {
        public ScriptDetailsDialog(string caption, string confirmText, string initialName, string initialDescription, IList<WritableScriptCategory> categories, int preferredCategoryIndex)
        {
            InitializeComponent();
            Title=caption;
            captionLabel.Content=caption;
            AcceptButton.Content=confirmText;
            categoryComboBox.ItemsSource=categories;
            // Null initial values show as empty boxes.
            nameTextBox.Text = initialName??string.Empty;
            descriptionTextBox.Text = initialDescription??string.Empty;

            WritableScriptCategory preferred=null;
            // The first category with a matching Index wins. For example, with indices 0, 3 and 5
            // and a preferred index of 4, nothing matches, so the first item (Index 0) is
            // selected. A null list leaves nothing to select.
            if (categories!=null)
            {
                foreach (WritableScriptCategory c in categories)
                {
                    if (c.Index==preferredCategoryIndex)
                    {
                        preferred=c;
                        break;
                    }
                }
            }
            if (preferred!=null)
            {
                categoryComboBox.SelectedItem=preferred;
            }
            else if (categoryComboBox.Items.Count>0)
            {
                categoryComboBox.SelectedIndex=0;
            }

            // Focus and select-all wait until Loaded, because the window is not yet shown inside
            // the constructor.
            Loaded+=(sender, e) =>
            {
                nameTextBox.Focus();
                nameTextBox.SelectAll();
            };
            // Sets the starting button state from the name already placed in the box.
            UpdateAcceptEnabled();
        }

        public string ScriptName { get; private set; }
        public string ScriptDescriptionText { get; private set; }
        /// <summary>
        /// Holds -1 when no category was selected.
        /// </summary>
        public int SelectedCategoryIndex { get; private set; }

        protected override bool Validate()
        {
            // Rejects blank names such as "   " even if the button state were bypassed.
            return !string.IsNullOrWhiteSpace(nameTextBox.Text);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Values are captured only when the close goes ahead. The name is trimmed, so "  My
            // Script " becomes "My Script", while the description is kept exactly as typed.
            if (!e.Cancel)
            {
                ScriptName=nameTextBox.Text?.Trim()??string.Empty;
                ScriptDescriptionText=descriptionTextBox.Text??string.Empty;
                WritableScriptCategory category=categoryComboBox.SelectedItem as WritableScriptCategory;
                SelectedCategoryIndex=category!=null?category.Index:-1;
            }
        }

        private void NameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateAcceptEnabled();
        }

        private void UpdateAcceptEnabled()
        {
            // The null check covers calls made before the button field is connected.
            if (AcceptButton!=null)
            {
                AcceptButton.IsEnabled=!string.IsNullOrWhiteSpace(nameTextBox.Text);
            }
        }
    }
}
