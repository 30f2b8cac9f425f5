namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
    /// <summary>
    /// The error of a sign-in that failed, read from the notification that reported it.
    /// </summary>
    public class BeginSessionErrorInfoWrapper : ErrorInfoWrapper
    {
        public BeginSessionErrorInfoWrapper(CloudSvcsBeginSessionFailedEventArgs e)
            : base(CloudServicesService.GetErrorInfo(e))
        {
        }
    }

    /// <summary>
    /// The error of a store purchase registration that failed, read from the notification that
    /// reported it.
    /// </summary>
    public class RegisterPurchaseErrorInfoWrapper : ErrorInfoWrapper
    {
        public RegisterPurchaseErrorInfoWrapper(CloudSvcsRegisterPurchaseFailedEventArgs e)
            : base(CloudServicesService.GetErrorInfo(e))
        {
        }
    }

    /// <summary>
    /// The error of a store receipt validation that failed, read from the notification that
    /// reported it.
    /// </summary>
    public class RegisterPurchaseReceiptValidationErrorInfoWrapper : ErrorInfoWrapper
    {
        public RegisterPurchaseReceiptValidationErrorInfoWrapper(CloudSvcsRegisterPurchaseReceiptValidationFailedEventArgs e)
            : base(CloudServicesService.GetErrorInfo(e))
        {
        }
    }
}
