/*
 * Shows colour sampler information from an InfoDataSource that is registered while the page is
 * visible and unregistered when it is hidden. ColourFormatMenuCommand takes a sampler as its
 * parameter, stores it as the selected sampler and opens a context menu at the mouse listing the
 * colour formats and total ink. Picking an entry writes its SamplerTypeType to the stored sampler.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using R = Velmelia.Affinity.Resources;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Interaction logic for InfoPage.xaml
	/// </summary>
	public partial class InfoPage : UserControl, IStudioContextMenu
	{
		/// <summary>
		/// Created in the constructor and shared by the format menu handlers and the visibility
		/// handler.
		/// </summary>
		InfoDataSource dataSource;

		/// <summary>
		/// Gets or sets the colour format menu command
		/// </summary>
		public ICommand ColourFormatMenuCommand
		{
			get { return (ICommand)GetValue(ColourFormatMenuCommandProperty); }
			set { SetValue(ColourFormatMenuCommandProperty, value); }
		}
		/// <summary>
		/// Registered as a dependency property so the page's XAML can bind to the command.
		/// </summary>
		public static DependencyProperty ColourFormatMenuCommandProperty =
			DependencyProperty.Register("ColourFormatMenuCommand ", typeof(ICommand), typeof(InfoPage), new FrameworkPropertyMetadata(null));

		public InfoPage()
		{
			// DataContext is set before InitializeComponent, so bindings built from the XAML find
			// the source already in place.
			dataSource = new InfoDataSource(Application.Current);
			DataContext = dataSource;

			InitializeComponent();

			ColourFormatMenuCommand = new DelegateCommand(
				p =>
				{
					OnColourFormatMenu(p);
				});

			IsVisibleChanged += InfoPage_IsVisibleChanged;
		}

		public ContextMenu GetContextMenu()
		{
			return (ContextMenu)Resources["ContextMenu"];
		}

		private void OnColourFormatMenu(object p)
		{
			// The sampler is stored before the menu opens because the menu items carry only a
			// format; OnSamplerType applies that format to whichever sampler is selected when an
			// item is clicked.
			dataSource.SelectedSampler = p as InfoSamplerDataSource;
			ContextMenu cm = new ContextMenu();
			if (cm != null)
			{
				Style menuItemStyle = Application.Current.FindResource("ContextMenuItemStyle") as Style;

				// All items share OnSamplerType and differ only in CommandParameter; for example,
				// the RGB hex entry sets the sampler's Type to SamplerTypeType.RGBHex.
				cm.Items.Add(new MenuItem { Header = R.StringTable.ColourSpaceRGBLabel, Command = new DelegateCommand(OnSamplerType), CommandParameter = SamplerTypeType.RGB, Style = menuItemStyle });
				cm.Items.Add(new MenuItem { Header = R.StringTable.ColourSpaceRGBHEXLabel, Command = new DelegateCommand(OnSamplerType), CommandParameter = SamplerTypeType.RGBHex, Style = menuItemStyle });
				cm.Items.Add(new MenuItem { Header = R.StringTable.ColourSpaceHSLLabel, Command = new DelegateCommand(OnSamplerType), CommandParameter = SamplerTypeType.HSL, Style = menuItemStyle });
				cm.Items.Add(new MenuItem { Header = R.StringTable.ColourSpaceCMYKLabel, Command = new DelegateCommand(OnSamplerType), CommandParameter = SamplerTypeType.CMYK, Style = menuItemStyle });
				cm.Items.Add(new MenuItem { Header = R.StringTable.ColourSpaceLABLabel, Command = new DelegateCommand(OnSamplerType), CommandParameter = SamplerTypeType.LAB, Style = menuItemStyle });
				cm.Items.Add(new MenuItem { Header = R.StringTable.ColourSpaceGreyscaleLabel, Command = new DelegateCommand(OnSamplerType), CommandParameter = SamplerTypeType.Grayscale, Style = menuItemStyle });
				
				// This item has only the separator style and no command, so it divides the colour
				// spaces from total ink.
				cm.Items.Add(new MenuItem { Style = Application.Current.FindResource("SeparatorMenuItemStyle") as Style });
				
				cm.Items.Add(new MenuItem { Header = R.StringTable.TotalInk, Command = new DelegateCommand(OnSamplerType), CommandParameter = SamplerTypeType.TotalInk, Style = menuItemStyle });
				cm.Tag = this;
				cm.Placement = PlacementMode.Mouse;
				// The menu has no placement target; PlacementMode.Mouse puts it at the cursor, and
				// setting IsOpen shows it.
				cm.IsOpen = true;
			}
		}

		private void OnSamplerType(object p)
		{
			// Casts the parameter back to the enum and applies it to the sampler stored by the
			// last OnColourFormatMenu call.
			dataSource.SelectedSampler.Type = (SamplerTypeType)p;
		}
		
		private void InfoPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (IsVisible)
			{
				// Register on show and Unregister on hide come in pairs, so the source works only
				// while the page is visible.
				dataSource.Register();
			}
			else
			{
				dataSource.Unregister();
			}
		}
	}
}
