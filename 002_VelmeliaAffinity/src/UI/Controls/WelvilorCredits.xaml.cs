/*
 * Border-derived control whose constructor only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
	public partial class WelvilorCredits : Border
	{
		public WelvilorCredits()
		{
			InitializeComponent();
		}
	}
}
