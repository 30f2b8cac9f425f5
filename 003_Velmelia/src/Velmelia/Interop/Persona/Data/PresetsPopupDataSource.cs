/*
 * Backs the presets popup with two commands. One creates a preset, and the other opens the presets
 * manager for the same holder through the panel service. RefreshCanExecute re-queries only the
 * create command, because the manage command's check returns true unconditionally. Construction
 * and disposal follow the guarded pattern of the manager data source: a failed constructor
 * disposes the base, and Dispose always ends in the base call.
 */
namespace Velmelia.Interop.Persona.Data;

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;

public partial class PresetsPopupDataSource : PresetsBase
{
    private DelegateCommand m_createPresetCommand;
    private DelegateCommand m_managePresetsCommand;

    public PresetsPopupDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider) : base(serviceProvider)
    {
        // False until both commands exist; a throw from either constructor call leaves it false
        // and triggers the base dispose in finally.
        var success = false;
        try
        {
            // Create the commands
            this.m_createPresetCommand = new DelegateCommand(this.OnCreatePreset, this.CanCreatePreset);
            this.m_managePresetsCommand = new DelegateCommand(this.OnManagePresets, this.CanManagePresets);
            success = true;
        }
        finally
        {
            // If we failed to create the data source, dispose so we don't leak resources
            if (!success)
            {        
                base.Dispose(true);
            }
        }
    }

    private void ReleaseManagedResources()
    {
    }

    public virtual DelegateCommand CreatePresetCommand
    {
        get
        {
            return this.m_createPresetCommand;
        }
    }
    public virtual DelegateCommand ManagePresetsCommand
    {
        get
        {
            return this.m_managePresetsCommand;
        }
    }

    /// <summary>
    /// Opens the presets manager on the engine's holder of the presets that the popup offers.
    /// </summary>
    private void OnManagePresets(object parameter)
    {
        // The panel service is looked up on each invocation rather than cached. m_holder is read
        // at invocation time, so the manager opens on whatever holder the field refers to then.
        m_serviceProvider.GetService<Velmelia.Interop.Persona.Services.IPanelService>().ShowPresetsManager(m_holder);
    }

    private bool CanManagePresets(object parameter)
    {
        // The manage command is enabled regardless of parameter or state, which is why
        // RefreshCanExecute never raises it.
        return true;
    }

    private void ReleaseUnmanagedResources()
    {
    }

    protected override void RefreshCanExecute()
    {
        this.m_createPresetCommand.RaiseCanExecuteChanged();

        // This is to prevent the GC reclaiming us during Refresh operation
        GC.KeepAlive(this);
    }

	[return: MarshalAs(UnmanagedType.U1)]
	protected bool ValidatePresetName(Velmelia.Interop.Persona.Services.CategoryAndItemName names)
	{
        // Accepts any category and item name; the result is marshalled as a one-byte boolean.
        return true;
	}

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // disposing
            try
            {
                this.ReleaseManagedResources();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            // finalising - called on GC thread
            try
            {
                // On the finalizer thread only the unmanaged release runs, since referenced
                // managed objects may already be finalized.
                this.ReleaseUnmanagedResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
