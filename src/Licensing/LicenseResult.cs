/*
 * Declares two enums, one for kinds of license and one for outcomes of a license check, each
 * numbered explicitly from zero upward.
 */
namespace ZALVATRA.ProductManager.Licensing
{
    /**
     * <summary>
     * Available license types.
     * </summary>
     */
    public enum LicenseType
    {
        /// <summary>
        /// Zero is the default value of any unassigned enum field, so a license type that was never
        /// set reads as Undefined.
        /// </summary>
        Undefined = 0,
        Private = 1,
        Trial = 2,
        Full = 3,
        Deactivated = 4
    }

    /**
     * <summary>
     * Available license results.
     * </summary>
     */
    public enum LicenseResult
    {
        Undefined = 0,
        Allowed = 1,
        LicenseUpgradeRequired = 2,
        NoLicense = 3,
        ActivationLimitReached = 4,
        TrialExpired = 5,
        TrialInProgress = 6,
        SuccessfullyDeactivated = 7,
        ActivationFailed = 8,
        ActiveTrialRegistered = 9
    }
}
