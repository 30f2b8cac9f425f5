/*
 * Gives each of 45 page ids a value from 0 to 44 in declaration order, so inserting or removing a
 * member renumbers every later one and changes any number already stored or passed across.
 */
namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
    public enum TrackedWebPageId
    {
        AffinityHome,
        Forum,
        Spotlight,
        WhatsNew,
        LearningPortal,
        QuickStart,
        CreativeSessions,
        Support,
        Addons,
        AccountMgmt,
        AccountPrivacyPrefs,
        AccountBilling,
        AccountCreation,
        AccountDelete,
        ResetPassword,
        AccountUpgradeFallback,
        EduNfpInfo,
        EduNfpVerify,
        AdditionalTerms,
        PrivacyPolicy,
        PurchaseAppLicence,
        PurchaseUniLicence,
        PurchaseDirect,
        PurchaseInfo,
        IapHelp,
        ProductKeyHelp,
        IpadIncompatibilityRefund,
        GpuIncompatibilityHelp,
        AppStoreUpdateCheck,
        FullUpdateDownload,
        StoreHome,
        StoreBundleLicence,
        StoreBundle,
        StorePack,
        StoreFont,
        StoreResource,
        FontsmithLicence,
        FontsmithHome,
        PexelsHome,
        PixabayHome,
        StockTermsAndConditions,
        HelpExternalLink,
        FeedbackForm,
        SdkDocumentation,
        /// <summary>
        /// The last member, 44; adding new members after it keeps the earlier values.
        /// </summary>
        WelvilorStudioMembershipHelp
    };
}
