/*
 * Holds the performance settings taken from the settings service and tells whether changes need a
 * restart. The constructor fetches PerformanceSettings once and remembers its
 * hardware-acceleration flag. RequiresRestart fetches the settings again and replaces the held
 * copy. It answers true when the renderer is flagged as changed or the fresh flag differs from the
 * remembered one.
 */
using System;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Data
{
    public class PerformancePreferencesDataSource : DataSource
    {
        public PerformancePreferencesDataSource(Services.IServiceProvider serviceProvider) : base(serviceProvider)
        {
            bool disposeAll = false;

            try
            {
                PerformanceSettings settings = serviceProvider.GetService<ISettingsService>().GetSettings<PerformanceSettings>();
                m_settings = settings;
                m_useHardwareAcceleration = settings.UseHardwareAcceleration;
                GC.KeepAlive(this);
                // This is set only after every step succeeds, so an exception from the service
                // lookup disposes the base object before it leaves the constructor.
                disposeAll = true;
            }
            finally
            {
                if (disposeAll == false)
                    base.Dispose(true);
            }
        }



        public void ApplyChanges()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool RequiresRestart()
        {
            bool requiresRestart;
            PerformanceSettings settings = GetServiceProvider().GetService<ISettingsService>().GetSettings<PerformanceSettings>();
            m_settings = settings;
            if (settings.RendererChanged || m_useHardwareAcceleration != m_settings.UseHardwareAcceleration)
                requiresRestart = true;
            else
                requiresRestart = false;

            GC.KeepAlive(this);
            return requiresRestart;
        }

        public virtual PerformanceSettings Settings { get => m_settings; set => m_settings = value; }

        private PerformanceSettings m_settings;
        /// <summary>
        /// Set only in the constructor, so it stays the baseline that RequiresRestart compares
        /// against.
        /// </summary>
        private bool m_useHardwareAcceleration;

    }
}
