/*
 * Holds guideline data made of a flag, a summary string and two string collections of dos and
 * don'ts, and reports changes through PropertyChanged. The internal Reset clears all four values
 * and raises one notification per property so listeners refresh. Disposal clears the same state
 * and also disposes both collections.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Velmelia.Interop;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data;

public class BrandKitGuidelineItem : DisposableObject
{
	protected virtual void RaisePropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// Copying the delegate to a local means a handler removed between the null check and the
		// call cannot cause a null invocation.
		PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
		if (propertyChangedEventHandler != null)
		{
			propertyChangedEventHandler(sender, e);
		}
	}

	public virtual event PropertyChangedEventHandler PropertyChanged;

	private bool m_hasGuidelines;

	private string m_guidelinesSummary;

	private DisposableCollection<string> m_guidelinesDos = new DisposableCollection<string>();

	private DisposableCollection<string> m_guidelinesDonts = new DisposableCollection<string>();

	public bool HasGuidelines
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_hasGuidelines;
		}
		// The setter raises no PropertyChanged; Reset is the only member that notifies.
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_hasGuidelines = value;
		}
	}

	public string GuidelinesSummary => m_guidelinesSummary;

	public DisposableCollection<string> GuidelinesDos => m_guidelinesDos;

	public DisposableCollection<string> GuidelinesDonts => m_guidelinesDonts;

	public BrandKitGuidelineItem()
	{
	}

	protected virtual void OnPropertyChanged(string propertyName)
	{
		RaisePropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	internal void Reset()
	{
		m_hasGuidelines = false;
		m_guidelinesDos.DisposeItems(true);
		m_guidelinesDonts.DisposeItems(true);
		// Reset leaves the summary empty while disposal sets it to null, so readers may see either
		// value.
		m_guidelinesSummary = "";
		OnPropertyChanged("HasGuidelines");
		OnPropertyChanged("GuidelinesSummary");
		OnPropertyChanged("GuidelinesDos");
		OnPropertyChanged("GuidelinesDonts");
	}

	protected override void DisposeManagedResources()
	{
		m_hasGuidelines = false;
		m_guidelinesSummary = null;
		m_guidelinesDos.DisposeItems(true);
		m_guidelinesDos?.Dispose();
		m_guidelinesDonts.DisposeItems(true);
		m_guidelinesDonts?.Dispose();
		// Keeps this instance reachable until both collections have been disposed.
		GC.KeepAlive(this);
	}
}
