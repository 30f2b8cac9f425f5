/*
 * Runs a chain that follows an account upgrade prompt. DoStep1 shows the prompt and passes DoStep2
 * as its result callback. DoStep2 continues only if the upgrade succeeded on the same account, and
 * then queues DoStep3 on the application dispatcher. DoStep3 shows a result toast and reports
 * completion, carrying on the analytics source from the stored context.
 */
namespace CloudServices
{
    class PostAccountUpgradeHelper
    {
        private Velmelia.Interop.Persona.Services.CloudServicesHelpers.WelvilorAccountUpgradeContext m_context;
        public PostAccountUpgradeHelper(Velmelia.Interop.Persona.Services.CloudServicesHelpers.WelvilorAccountUpgradeContext context)
        {
            m_context = context;
        }

        public void DoStep1()
        {
            Velmelia.Interop.Persona.Application.Current.PromptToUpgradeWelvilorAccount(m_context.SourceForAnalytics, new Velmelia.Interop.Persona.Services.CloudServicesHelpers.WelvilorAccountUpgradeResultDelegate(DoStep2));
            // Keeps this instance reachable until the prompt call returns.
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The flag is marshalled as a one-byte boolean.
        /// </summary>
        public void DoStep2(Velmelia.Interop.Persona.Services.CloudServicesHelpers.WelvilorAccountUpgradeResult result, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool differentAccountWasUpgraded)
        {
            // Any other result, or an upgrade of a different account, ends the chain with no
            // toast.
            if (result == Velmelia.Interop.Persona.Services.CloudServicesHelpers.WelvilorAccountUpgradeResult.AccountUpgraded && differentAccountWasUpgraded == false)
            {
                // The step is queued on the dispatcher rather than run inside the callback.
                Velmelia.Interop.Persona.Application.Current.Dispatcher.BeginInvoke(new System.Action(DoStep3));
            }
            System.GC.KeepAlive(this);
        }

        public void DoStep3()
        {
            Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IToastService>().ShowToast(Velmelia.Interop.Persona.Services.ToastType.WelvilorAccountUpgrade2Result, "", Velmelia.Interop.Persona.Application.Current.GetString("Toast_WelvilorAccountUpgrade2ResultDescription"));

            // A new context is built from only the analytics source, not reused.
            var resultContext = new Velmelia.Interop.Persona.Services.CloudServicesHelpers.WelvilorAccountUpgradeContext(m_context.SourceForAnalytics);
            Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.CloudServicesService>().OnWelvilorAccountUpgradeComplete(resultContext);
            System.GC.KeepAlive(this);
        }
    }
}
