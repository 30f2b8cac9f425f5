/*
 * Backs the presets manager view with ten commands, each built in the constructor from an action
 * method paired with a can-execute method, plus a selected preset that bound views observe through
 * property change notifications. RefreshCanExecute overrides the base hook to make the restore,
 * export and import commands re-query their state. A constructor that throws part way releases the
 * base at once. Dispose runs the local release step and then always ends in the base Dispose with
 * the same flag.
 */
namespace Velmelia.Interop.Persona.Data;

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;

public partial class PresetsManagerDataSource : PresetsBase
{
    /// <summary>
    /// The command fields are assigned in the constructor and exposed unchanged by the read-only
    /// properties below.
    /// </summary>
    private DelegateCommand m_createCommand;
    private DelegateCommand m_restoreCommand;
    private DelegateCommand m_exportCommand;
    private DelegateCommand m_importCommand;
    private DelegateCommand m_renameCategoryCommand;
    private DelegateCommand m_linkCategoryCommand;
    private DelegateCommand m_deleteCategoryCommand;
    private DelegateCommand m_restoreCategoryCommand;
    private DelegateCommand m_exportCategoryCommand;
    private DelegateCommand m_importCategoryCommand;
    /// <summary>
    /// Backing store for SelectedPreset; it is null from construction until a preset is assigned.
    /// </summary>
    private PresetItem m_selectedPreset;

    public PresetsManagerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider) : base(serviceProvider)
    {
        // Stays false unless every command was created, so the finally block can tell a throwing
        // constructor from a completed one.
        var success = false;
        try
        {
            // Create the commands
            this.m_createCommand = new DelegateCommand(this.OnCreate, this.CanCreate);
            this.m_restoreCommand = new DelegateCommand(this.OnRestore, this.CanRestore);
            this.m_exportCommand = new DelegateCommand(this.OnExport, this.CanExport);
            this.m_importCommand = new DelegateCommand(this.OnImport, this.CanImport);
            this.m_renameCategoryCommand = new DelegateCommand(this.OnRenameCategory, this.CanRenameCategory);
            this.m_linkCategoryCommand = new DelegateCommand(this.OnLinkCategory, this.CanLinkCategory);
            this.m_deleteCategoryCommand = new DelegateCommand(this.OnDeleteCategory, this.CanDeleteCategory);
            this.m_restoreCategoryCommand = new DelegateCommand(this.OnRestoreCategory, this.CanRestoreCategory);
            this.m_exportCategoryCommand = new DelegateCommand(this.OnExportCategory, this.CanExportCategory);
            this.m_importCategoryCommand = new DelegateCommand(this.OnImportCategory, this.CanImportCategory);
            success = true;
        }
        finally
        {
            // If we failed to create the data source, dispose so we don't leak resources
            if (!success)
            {        
                // Calls the base Dispose directly, not this class's override. The half-built
                // object's base resources are released before the exception propagates, and the
                // caller never receives the instance.
                base.Dispose(true);
            }
        }
    }

    private void ReleaseManagedResources()
    {
    }

    /// <summary>
    /// Each getter returns the field set in the constructor, so a binding sees the same command
    /// instance on repeated reads.
    /// </summary>
    public virtual DelegateCommand CreateCommand
    {
        get
        {
            return this.m_createCommand;
        }
    }
    public virtual DelegateCommand RestoreCommand
    {
        get
        {
            return this.m_restoreCommand;
        }
    }
    public virtual DelegateCommand ExportCommand
    {
        get
        {
            return this.m_exportCommand;
        }
    }
    public virtual DelegateCommand ImportCommand
    {
        get
        {
            return this.m_importCommand;
        }
    }
    public virtual DelegateCommand RenameCategoryCommand
    {
        get
        {
            return this.m_renameCategoryCommand;
        }
    }
    public virtual DelegateCommand LinkCategoryCommand
    {
        get
        {
            return this.m_linkCategoryCommand;
        }
    }
    public virtual DelegateCommand DeleteCategoryCommand
    {
        get
        {
            return this.m_deleteCategoryCommand;
        }
    }
    public virtual DelegateCommand RestoreCategoryCommand
    {
        get
        {
            return this.m_restoreCategoryCommand;
        }
    }
    public virtual DelegateCommand ExportCategoryCommand
    {
        get
        {
            return this.m_exportCategoryCommand;
        }
    }
    public virtual DelegateCommand ImportCategoryCommand
    {
        get
        {
            return this.m_importCategoryCommand;
        }
    }

    /// <summary>
    /// The preset chosen in the manager, or null when none is.
    /// </summary>
    public virtual PresetItem SelectedPreset
    {
        get
        {
            return this.m_selectedPreset;
        }
        set
        {
            // Notifies only when the new value differs by !=, so reassigning the current preset is
            // silent. For example, setting null while already null raises nothing.
            if (this.m_selectedPreset != value)
            {
                this.m_selectedPreset = value;
                OnPropertyChanged("SelectedPreset");
            }
        }
    }

    private void ReleaseUnmanagedResources()
    {
    }

    /// <summary>
    /// Raising CanExecuteChanged makes bound controls call CanRestore, CanExport and CanImport
    /// again. The other seven commands are not re-queried by this method.
    /// </summary>
    protected override void RefreshCanExecute()
    {
        this.m_restoreCommand.RaiseCanExecuteChanged();
        this.m_exportCommand.RaiseCanExecuteChanged();
        this.m_importCommand.RaiseCanExecuteChanged();

        // This is to prevent the GC reclaiming us during Refresh operation
        GC.KeepAlive(this);
    }

    /// <summary>
    /// disposing is true for an explicit Dispose and false when called from the finalizer. Both branches
    /// end in the base call through finally, so the base is released even when the local release
    /// throws.
    /// </summary>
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
                // On the finalizer thread only the unmanaged release runs, because other managed
                // objects this instance refers to may already have been finalized.
                this.ReleaseUnmanagedResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
