/*
 * Builds a dialog that offers a list of model names. The constructor fills a
 * ModelPickerDialogModel from its arguments and sets it as the data context before the XAML
 * content is loaded, so that content inherits the filled model as soon as it is created.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
// ReSharper disable StringLiteralTypo

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for ModelPickerDialog.xaml
    /// </summary>
    public partial class ModelPickerDialog : Velmelia.Affinity.UI.Dialogs.AffinityDialog
    {
        public ModelPickerDialogModel Model { get; private set; }

        public ModelPickerDialog(string title, string acceptText, string instructions, List<string> models, int defaultIndex, BitmapSource thumbnail)
        {
            Model = new ModelPickerDialogModel();
            Model.Title = title;
            Model.AcceptText = acceptText;
            Model.Instructions = instructions;
            Model.Models = models;
            // defaultIndex is stored as given, with no check against the bounds of models.
            Model.SelectedModel = defaultIndex;
            Model.Thumbnail = thumbnail;
            DataContext = Model;

            InitializeComponent();
        }
    }
}
