/*
 * Exposes nine cloud services notifications as events with explicit accessors, each backed by its
 * own private multicast delegate field. Subscribing and unsubscribing add or remove a handler in
 * that field while holding a lock on the InteropService instance, so every Synchronized accessor
 * of this class waits for the others. Account creation has a begin stage and a complete stage,
 * each with a success event and a failure event. Purchase registration has a complete event and a
 * failed event, and receipt validation has access token, complete and failed events.
 */
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// The cloud services' notifications about creating an account and registering a store
    /// purchase with it, in the shape of the hub's other cloud services events. What each one
    /// answers (the tag, address, token and error of the request) is read through
    /// CloudServicesService.
    /// </summary>
    public partial class InteropService
    {
        /// <summary>
        /// Each field is null until its first handler is added, and becomes null again when its
        /// last handler is removed. Delegates are immutable, so += and -= store a new list, and
        /// code that reads a field once keeps a list that later changes do not alter.
        /// </summary>
        private CloudSvcsBeginAccountCreationSucceededHandler cloudSvcsBeginAccountCreationSucceededSubscribers;
        private CloudSvcsBeginAccountCreationFailedHandler cloudSvcsBeginAccountCreationFailedSubscribers;
        private CloudSvcsCompleteAccountCreationSucceededHandler cloudSvcsCompleteAccountCreationSucceededSubscribers;
        private CloudSvcsCompleteAccountCreationFailedHandler cloudSvcsCompleteAccountCreationFailedSubscribers;
        private CloudSvcsRegisterPurchaseCompleteHandler cloudSvcsRegisterPurchaseCompleteSubscribers;
        private CloudSvcsRegisterPurchaseFailedHandler cloudSvcsRegisterPurchaseFailedSubscribers;
        private CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedHandler cloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedSubscribers;
        private CloudSvcsRegisterPurchaseReceiptValidationCompleteHandler cloudSvcsRegisterPurchaseReceiptValidationCompleteSubscribers;
        private CloudSvcsRegisterPurchaseReceiptValidationFailedHandler cloudSvcsRegisterPurchaseReceiptValidationFailedSubscribers;

        /// <summary>
        /// Adding the same handler twice puts it in the list twice, so it runs twice per
        /// notification. Removing it takes out only its last occurrence, and removing a handler
        /// that is not in the list leaves the list unchanged.
        /// </summary>
        public event CloudSvcsBeginAccountCreationSucceededHandler CloudSvcsBeginAccountCreationSucceeded
        {
            // Synchronized on an instance accessor locks the InteropService object itself.
            // Concurrent adds and removes from several threads therefore cannot lose each other's
            // read, combine and write of the field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cloudSvcsBeginAccountCreationSucceededSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cloudSvcsBeginAccountCreationSucceededSubscribers -= value; }
        }

        public event CloudSvcsBeginAccountCreationFailedHandler CloudSvcsBeginAccountCreationFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cloudSvcsBeginAccountCreationFailedSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cloudSvcsBeginAccountCreationFailedSubscribers -= value; }
        }

        public event CloudSvcsCompleteAccountCreationSucceededHandler CloudSvcsCompleteAccountCreationSucceeded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cloudSvcsCompleteAccountCreationSucceededSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cloudSvcsCompleteAccountCreationSucceededSubscribers -= value; }
        }

        public event CloudSvcsCompleteAccountCreationFailedHandler CloudSvcsCompleteAccountCreationFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cloudSvcsCompleteAccountCreationFailedSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cloudSvcsCompleteAccountCreationFailedSubscribers -= value; }
        }

        public event CloudSvcsRegisterPurchaseCompleteHandler CloudSvcsRegisterPurchaseComplete
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cloudSvcsRegisterPurchaseCompleteSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cloudSvcsRegisterPurchaseCompleteSubscribers -= value; }
        }

        public event CloudSvcsRegisterPurchaseFailedHandler CloudSvcsRegisterPurchaseFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cloudSvcsRegisterPurchaseFailedSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cloudSvcsRegisterPurchaseFailedSubscribers -= value; }
        }

        /// <summary>
        /// Like the others, this accessor pair edits only its own field. The handlers run in the
        /// order they were added, as the list stood when the field was read.
        /// </summary>
        public event CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedHandler CloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cloudSvcsRegisterPurchaseReceiptValidationAccessTokenReceivedSubscribers -= value; }
        }

        public event CloudSvcsRegisterPurchaseReceiptValidationCompleteHandler CloudSvcsRegisterPurchaseReceiptValidationComplete
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cloudSvcsRegisterPurchaseReceiptValidationCompleteSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cloudSvcsRegisterPurchaseReceiptValidationCompleteSubscribers -= value; }
        }

        /// <summary>
        /// The error of a failed receipt validation can be copied into a
        /// RegisterPurchaseReceiptValidationErrorInfoWrapper, whose constructor reads it from
        /// CloudSvcsRegisterPurchaseReceiptValidationFailedEventArgs through
        /// CloudServicesService.GetErrorInfo.
        /// </summary>
        public event CloudSvcsRegisterPurchaseReceiptValidationFailedHandler CloudSvcsRegisterPurchaseReceiptValidationFailed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { cloudSvcsRegisterPurchaseReceiptValidationFailedSubscribers += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { cloudSvcsRegisterPurchaseReceiptValidationFailedSubscribers -= value; }
        }
    }
}
