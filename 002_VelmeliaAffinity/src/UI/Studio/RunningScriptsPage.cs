using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Velmelia.Affinity.UI.Studio
{
	public partial class RunningScriptsPage : ReflectedLayoutStudioPage
	{
		/// <summary>
		/// Runs on the UI thread, so each tick can touch the view model directly. Enabled only
		/// while the page is visible.
		/// </summary>
		private readonly DispatcherTimer refreshTimer;

		public RunningScriptsPage()
		{
			this.InitializeComponent();
			this.ViewModel = new RunningScriptsPageDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
			this.DataContext = this.ViewModel;

			this.refreshTimer = new DispatcherTimer()
			{
				Interval = TimeSpan.FromSeconds(1),
			};

			// The timer starts disabled; ticks begin only when IsVisibleChanged reports the page
			// on screen, so an unshown page never refreshes.
			this.refreshTimer.Tick += this.OnRefreshTimerTick;
			this.IsVisibleChanged += this.OnPageVisibleChanged;
		}

		private void OnPageVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Only tick when the page is on screen. The task durations don't need updating when we aren't looking at them.
			this.refreshTimer.IsEnabled = this.IsVisible;
		}

		private void OnRefreshTimerTick(object sender, EventArgs e)
		{
			// We only want to refresh the elapsed durations, not re-fetch the entire script list.
			((RunningScriptsPageDataSource)(object)this.ViewModel).RefreshTimes();
		}
	}
}
