/*
 * Subscribes a data source to the interop service's Notify event as soon as it is constructed.
 * Unregister removes that handler again, and Init raises the document-changed hook.
 */
namespace Velmelia.Interop.Persona.Data
{
    using System;
    using Velmelia.Interop.Persona.DataBinding;

    public abstract partial class BindingDataSource : DataSourceWithTool
    {
        protected unsafe abstract DataBinding* GetDataBinding();

        public BindingDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            // If Register throws, the flag stays false and the finally block disposes the base
            // before the exception leaves the constructor.
            bool success = false;
            try
            {
                Register();

                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        public void Init()
        {
            this.OnDocumentChanged();
        }

        public void Register()
        {
            this.GetService<Velmelia.Interop.Persona.Services.InteropService>().Notify += new NotificationHandler(InteropService_Notify);

            GC.KeepAlive(this);
        }

        public void Unregister()
        {
            // A new delegate with the same target and method compares equal to the one added in
            // Register, so this removes that handler.
            this.GetService<Velmelia.Interop.Persona.Services.InteropService>().Notify -= new NotificationHandler(InteropService_Notify);

            GC.KeepAlive(this);
        }
    }
}
