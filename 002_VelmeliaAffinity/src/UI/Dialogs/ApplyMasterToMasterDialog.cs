/*
 * A dialog window whose constructor passes its ApplyMasterToMasterDataSource to the
 * ReflectedLayoutDialog base and then builds the layout defined in its XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Velmelia.Affinity.UI.Converters;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for ApplyMasterToMasterDialog.xaml
    /// </summary>
    public partial class ApplyMasterToMasterDialog : ReflectedLayoutDialog
    {
        public ApplyMasterToMasterDialog(ApplyMasterToMasterDataSource dataSource)
            : base(dataSource)
        {
            // The base constructor has already run here, so the data source is in place before the
            // markup is loaded.
            InitializeComponent();
        }
    }
}
