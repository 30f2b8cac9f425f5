/*
 * Preferences page for auto-correct rules. The data source holds the rules and the
 * original/replacement pair being edited. Two routed commands carry text from the editors into
 * that pair. Selecting a pair in the list loads it for editing, the Add command stores the edited
 * pair, and Delete removes a pair by its original text. Pairs can also be imported in bulk from an
 * XML file. After each change, the Add command is told to re-query CanAdd, so its enabled state
 * follows the data source.
 */
using Microsoft.Win32;
using Velmelia.Interop.Persona.Data;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Windows.UI.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Application = Velmelia.Interop.Persona.Application;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    /// <summary>
    /// Interaction logic for PrefAutoCorrectPage.xaml
    /// </summary>
    public partial class PrefAutoCorrectPage : PreferencesPage
    {
        public AutoCorrectPreferencesDataSource DataSource;
        public DelegateCommand AddCommand { get; private set; }
        public DelegateCommand DeleteCommand { get; private set; }

        /// <summary>
        /// Raised by the two text editors. They are handled on this page through the
        /// CommandBindings added in the constructor, once they route up to it.
        /// </summary>
        public static RoutedUICommand OriginalTextChange = new RoutedUICommand(
            "Change Original Text", "OriginalTextChange", typeof(PrefAutoCorrectPage));

        public static RoutedUICommand ReplacementTextChange = new RoutedUICommand(
            "Change Replacement Text", "ReplacementTextChange", typeof(PrefAutoCorrectPage));

        public PrefAutoCorrectPage()
        {
            InitializeComponent();
            DataSource = new AutoCorrectPreferencesDataSource(Application.Current);
            DataContext = DataSource;

            // CanAdd only reads DataSource.CanAdd, so every handler that changes the editing pair
            // or the selection calls RaiseCanExecuteChanged afterwards.
            AddCommand = new DelegateCommand(OnAdd, CanAdd);
            // Delete has no CanExecute predicate and expects an AutoCorrectPairViewModel as its
            // parameter.
            DeleteCommand = new DelegateCommand(OnDelete);
            // Add the words in the preview table
            foreach (AutoCorrectRule rule in DataSource.Rules)
            {
                // Each existing rule name goes into the page's Words preview list.
                Words.Add(rule.Name);
            }

            CommandBindings.Add(new CommandBinding(OriginalTextChange, OriginalTextChangeExecuted));
            CommandBindings.Add(new CommandBinding(ReplacementTextChange, ReplacementTextChangeExecuted));
        }

        public override bool RequiresRestart()
        {
            return DataSource.RequiresRestart();
        }

        private void OnAdd(object param)
        {
            // SetReplacement is also the route the XML import takes, so both paths store pairs the
            // same way.
            DataSource.SetReplacement(DataSource.EditingOriginal, DataSource.EditingReplacement);
            AddCommand.RaiseCanExecuteChanged();
        }

        private bool CanAdd(object param)
        {
            return DataSource.CanAdd;
        }

        private void OnDelete(object param)
        {
            // This is a direct cast, so a parameter of another type throws. A pair whose Original
            // is null or empty is ignored.
            AutoCorrectPairViewModel pair = (AutoCorrectPairViewModel)param;
            if (!String.IsNullOrEmpty(pair.Original))
            {
                DataSource.Delete(pair.Original);
                // The deleted pair is no longer shown as selected.
                PairsListBox.SelectedItem = null;
                AddCommand.RaiseCanExecuteChanged();
            }
        }

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected item is loaded. A pure deselection leaves the editing
            // text as it was, but still refreshes Add.
            if (e.AddedItems.Count > 0)
            {
                AutoCorrectPairViewModel item = e.AddedItems[0] as AutoCorrectPairViewModel;
                if (item != null)
                {
                    DataSource.EditingOriginal = item.Original;
                    DataSource.EditingReplacement = item.Replacement;
                }
            }

            AddCommand.RaiseCanExecuteChanged();
        }

        private void OriginalTextChangeExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            TextEditor textEditor = e.OriginalSource as TextEditor;
            if (textEditor != null)
            {
                DataSource.SetEditingOriginal(textEditor.Text);
                AutoCorrectPairViewModel selectedPair = PairsListBox.SelectedItem as AutoCorrectPairViewModel;
                // The selection is dropped once the typed original no longer matches the selected
                // pair, compared case-insensitively in the current culture. For example, with
                // "teh" selected, typing "TEH" keeps the selection, while typing "tehh" clears it.
                if (selectedPair != null && !selectedPair.Original.Equals(DataSource.EditingOriginal, StringComparison.CurrentCultureIgnoreCase))
                {
                    PairsListBox.SelectedItem = null;
                }
                AddCommand.RaiseCanExecuteChanged();
            }
        }

        private void ReplacementTextChangeExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            TextEditor textEditor = e.OriginalSource as TextEditor;
            if (textEditor != null)
            {
                DataSource.SetEditingReplacement(textEditor.Text);
                AddCommand.RaiseCanExecuteChanged();
            }
        }

        private void Import_Click(object sender, RoutedEventArgs e)
        {
            // This uses the Windows Forms dialog, so the result is checked against
            // DialogResult.OK.
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string filename = openFileDialog.FileName;
                try
                {
                    ImportPagePlusXmlFile(filename);
                }
                catch (System.Xml.XmlException)
                {
                    // A file that is not well-formed XML imports nothing.
                }
            }
        }

        private void ImportPagePlusXmlFile(string filename)
        {
            // DTDs are skipped and no resolver is set, so no external resources are fetched while
            // reading the file.
            System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null };
            System.Xml.XPath.XPathDocument doc;
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(filename, readerSettings))
            {
                doc = new System.Xml.XPath.XPathDocument(reader);
            }
            System.Xml.XPath.XPathNavigator nav = doc.CreateNavigator();

            // Each /VelmeliaXML/TextReplacementMap/_item is expected to hold a _second child. That
            // child's SymbolName attribute is the original text and its StringText attribute is
            // the replacement.
            foreach (System.Xml.XPath.XPathNavigator replacementPair in nav.Select("/VelmeliaXML/TextReplacementMap/_item"))
            {
                System.Xml.XPath.XPathNavigator symbolPair = replacementPair.SelectSingleNode("_second");
                if (symbolPair == null)
                {
                    // The first item without a _second child ends the import. Pairs applied before
                    // it stay stored.
                    break;
                }
                // GetAttribute returns an empty string for a missing attribute, so an absent
                // attribute becomes an empty original or replacement.
                string originalText = symbolPair.GetAttribute("SymbolName", String.Empty);
                string replacementText = symbolPair.GetAttribute("StringText", String.Empty);

                DataSource.SetReplacement(originalText, replacementText);
            }
        }

        private void ExpanderScrollViewer_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops it from travelling further up the element tree, so
            // ancestors do not scroll to bring the requesting element into view.
            e.Handled = true;
        }
    }
}
