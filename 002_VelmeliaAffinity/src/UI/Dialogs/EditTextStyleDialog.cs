/*
 * Edits a text style through the EditTextStyleDataSource passed to the constructor, which serves
 * as both the DataContext and the DataSource property; a ColourProfiles built from that source's
 * document is stored alongside it. Accepting validates and then commits the source before the base
 * accept handler runs, and cancelling calls Cancel on the source before the base cancel handler.
 * Two command properties are exposed as dependency properties so that markup can bind to them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Affinity.UI.Dialogs;

public partial class EditTextStyleDialog : AffinityDialog
{
    public static DependencyProperty ListSpecialCommandProperty = DependencyProperty.Register("ListSpecialCommand", typeof(ICommand), typeof(EditTextStyleDialog));
    public static DependencyProperty ListFormatFieldPreviewKeyDownCommandProperty = DependencyProperty.Register("ListFormatFieldPreviewKeyDownCommand", typeof(ICommand), typeof(EditTextStyleDialog));

    public ICommand ListSpecialCommand { get => (ICommand)GetValue(ListSpecialCommandProperty); set => SetValue(ListSpecialCommandProperty, value); }
    public ICommand ListFormatFieldPreviewKeyDownCommand { get => (ICommand)GetValue(ListFormatFieldPreviewKeyDownCommandProperty); set => SetValue(ListFormatFieldPreviewKeyDownCommandProperty, value); }

    public static DependencyProperty ColourProfileProperty = DependencyProperty.Register("ColourProfile", typeof(ColourProfiles), typeof(EditTextStyleDialog));
    /// <summary>
    /// Unlike the other setters, this one uses SetCurrentValue, which changes the value without
    /// removing any binding or style setter already on the property.
    /// </summary>
    private ColourProfiles ColourProfile { get => (ColourProfiles)GetValue(ColourProfileProperty); set => SetCurrentValue(ColourProfileProperty, value); }

    public static DependencyProperty DataSourceProperty = DependencyProperty.Register("DataSource", typeof(EditTextStyleDataSource), typeof(EditTextStyleDialog));
    public EditTextStyleDataSource DataSource { get => (EditTextStyleDataSource)GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }

    public EditTextStyleDialog(EditTextStyleDataSource ds)
    {
        // These are all set before InitializeComponent, so the markup it loads finds the colour
        // profiles, DataContext and DataSource already in place.
        ColourProfile = new ColourProfiles(ds.Document);
        DataContext = ds;
        DataSource = ds;
        InitializeComponent();
    }

    // When the user clicks ok, commit the edits to the style
    protected override void OnAcceptButtonExecute(object param)
    {
        // A failed validation returns before Commit and before the base handler, so nothing is
        // written and the base accept handling is skipped.
        if (!DataSource.Validate())
        {
            return;
        }

        DataSource.Commit();

        base.OnAcceptButtonExecute(param);
    }
    
    protected override void OnCancelButtonExecute(object param)
    {
        // Cancel on the data source runs before the base handler, the same order the accept path
        // uses for Commit.
        DataSource.Cancel();
        
        base.OnCancelButtonExecute(param);
    }
}
