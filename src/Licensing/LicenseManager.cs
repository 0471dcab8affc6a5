/*
 * Keeps a per-product license file that records trial, full or private state, and walks the user
 * through modal activation dialogs. CheckLicense reads that file or starts a fresh trial, derives
 * licenseResult and writes the file back. It raises OnLicenseChanged only when type or result
 * moved, then always raises OnLicenseChecked. ShowDialog enters CentralController, which picks a
 * form by licenseResult; answers of Retry or Yes lead to ShowActivationWindow, whose completion
 * callback LicenseManager_OnCallLicenseManager stores the new result and, on Allowed, rewrites the
 * file. Product id, name, version and trial period are static, so all instances share them and a
 * file read changes TrialPeriod for every instance.
 */
namespace ZALVATRA.ProductManager.Licensing
{
    using Diversity;
    using ZALVATRA.ProductManager.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    public partial class LicenseManager : Component
    {
        /// <summary>
        /// Trial length in days. The 30 holds only until a license file is read, because
        /// ReadLicense replaces it with the period stored at offset 12; being static, the new value
        /// is seen by every instance.
        /// </summary>
        private static int TrialPeriodValue = 30;
        /// <summary>
        /// Captured once from the running application at type initialization. The ProductName
        /// setter can replace it, and the value is passed to the activator and into both event
        /// args.
        /// </summary>
        private static string ProductNameValue = Application.ProductName;
        /// <summary>
        /// Empty until CheckLicense or the ProductId setter assigns it. Its first 20 ASCII
        /// characters are written into both file blocks and compared on read, so it must be set
        /// before ReadLicense runs.
        /// </summary>
        private static string ProductIdValue = string.Empty;
        /// <summary>
        /// Version of the running build, parsed from Application.ProductVersion; EncryptLicense
        /// writes this value into the file, not currentVersion.
        /// </summary>
        private static Version ProductVersionValue = new Version(Application.ProductVersion);
        private ChooseLicense Acceptlicense;
        private Activation act;
        /// <summary>
        /// Version read back from the license file and reported as PurchasedVersion; its Major is
        /// compared with ProductVersionValue to detect an upgrade.
        /// </summary>
        private System.Version currentVersion = new System.Version(Application.ProductVersion);
        private LicenseType licenseType;
        private LicenseResult licenseResult;
        private int trialDaysLeft;
        private bool shouldExit;
        /// <summary>
        /// Recomputed by CheckLicense as "result is not Allowed". CentralController repeats only
        /// while both this flag and licenseUpgradeRequired are true.
        /// </summary>
        private bool licenseDialogRequired = true;
        private bool trialExpired;
        /// <summary>
        /// Cleared at the start of each CentralController pass. ShowActivationWindow sets it again
        /// when the activation screen returns OK, and that is what makes the controller show the
        /// form for the new result.
        /// </summary>
        private bool licenseUpgradeRequired = true;
        /// <summary>
        /// Padded to 65,536 bytes (0x10000) in every encoded block, so it accounts for most of the
        /// file size.
        /// </summary>
        private string licenseData = string.Empty;
        private string privateDomain;
        /// <summary>
        /// Written padded to 256 bytes; ASCII encoding turns characters outside ASCII into '?'
        /// before they are stored.
        /// </summary>
        private string licenseOwner = Environment.UserName;
        private string licenseFilePath;
        /// <summary>
        /// Start of the trial, kept in the day block of the file; CheckLicense counts elapsed days
        /// from it.
        /// </summary>
        private DateTime firstDayOfUse = DateTime.Today;
        private LicenseCheckedEventHandler LicenseCheckedEvent;
        private LicenseChangedEventHandler LicenseChangedEvent;
        /// <summary>
        /// Created in the constructor; it holds the first LicenseActivator and is disposed in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private ActivateControl activateControl;
        private ActivationFailure activationFailure;
        private ActivationLimitReached activationLimitReached;
        private ActivationSuccess activationSuccess;
        private ActivationTrialExpired activationTrialExpired;
        private ActivationTrialInProgress activationTrialInProgress;
        private ActivationUpgradeNeeded activationUpgradeNeeded;
        private DeactivateControl deactivateControl;
        private DeactivationSuccess deactivationSuccess;
        private EndUserAgreement endUserAgreement;
        private ActivationNoLicense activationNoLicense;
        private LicenseActivator licenseActivator;
        /// <summary>
        /// Set by the activation callback or by a failed ActivateAsync call; ShowActivationFailure
        /// hands it to the failure form.
        /// </summary>
        private Exception activationError;

        public event LicenseCheckedEventHandler OnLicenseChecked
        {
            // Synchronized makes add and remove lock on this instance, so handlers subscribed from
            // different threads are not lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LicenseCheckedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LicenseCheckedEvent -= value;
            }
        }

        public event LicenseChangedEventHandler OnLicenseChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LicenseChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LicenseChangedEvent -= value;
            }
        }

        /// <summary>
        /// Builds every form and control up front, all sharing the single Activation instance act.
        /// The result forms receive licenseType while it still holds its default value, which is
        /// why the Show methods construct fresh instances with the current type before displaying
        /// them.
        /// </summary>
        public LicenseManager()
        {
            this.components = new Container();
            this.act = new Activation();
            this.Acceptlicense = new ChooseLicense();
            this.activateControl = new ActivateControl();
            this.deactivateControl = new DeactivateControl();
            this.activationFailure = new ActivationFailure(this.act, this.licenseType);
            this.activationLimitReached = new ActivationLimitReached(this.act, this.licenseType);
            this.activationSuccess = new ActivationSuccess(this.act, this.licenseType);
            this.activationTrialExpired = new ActivationTrialExpired(this.act, this.licenseType);
            this.activationTrialInProgress = new ActivationTrialInProgress(this.act, this.licenseType);
            this.activationUpgradeNeeded = new ActivationUpgradeNeeded(this.act, this.licenseType);
            this.deactivationSuccess = new DeactivationSuccess(this.act, this.licenseType);
            this.activationNoLicense = new ActivationNoLicense(this.act, this.licenseType);
            this.endUserAgreement = new EndUserAgreement();
            this.licenseActivator = new LicenseActivator(this.components);
            // The activate and deactivate controls route Continue and Back to the same handlers,
            // so both flows share one activation path.
            this.activateControl.OnContinueClicked += new MethodInvoker(this.LicenseManager_OnContinueClicked);
            this.activateControl.OnBackClicked += new MethodInvoker(this.LicenseManager_OnBackClicked);
            this.deactivateControl.OnContinueClicked += new MethodInvoker(this.LicenseManager_OnContinueClicked);
            this.deactivateControl.OnBackClicked += new MethodInvoker(this.LicenseManager_OnBackClicked);
        }

        /// <summary>
        /// Adding itself to the container lets the container's owner dispose this component along
        /// with its other components.
        /// </summary>
        public LicenseManager(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Runs on each Continue click before activation starts. It copies the key chosen in
        /// ChooseLicense, and the name and e-mail entered in the activate control, into
        /// act.LicenseInformation. It then subscribes every result form's CallLicenseManager to the
        /// same completion handler. Any exception is swallowed, so activation proceeds even if a
        /// step fails.
        /// </summary>
        private void AttachEventHandlers()
        {
            try
            {
                this.act.Referrer = "http://update.example/licensed/?action=activation";
                this.act.LicenseInformation.LicenseKey = this.Acceptlicense.LicenseKey;
                this.act.LicenseInformation.UserName = this.activateControl.UserName;
                this.act.LicenseInformation.eMail = this.activateControl.EmailAddress;
                this.activationFailure.CallLicenseManager += new ActivationFailure.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationSuccess.CallLicenseManager += new ActivationSuccess.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationTrialExpired.CallLicenseManager += new ActivationTrialExpired.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationTrialInProgress.CallLicenseManager += new ActivationTrialInProgress.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationUpgradeNeeded.CallLicenseManager += new ActivationUpgradeNeeded.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationLimitReached.CallLicenseManager += new ActivationLimitReached.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationNoLicense.CallLicenseManager += new ActivationNoLicense.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.deactivationSuccess.CallLicenseManager += new DeactivationSuccess.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removing with a new delegate instance works because delegates compare equal when their
        /// target and method match. Exceptions are swallowed, as in AttachEventHandlers.
        /// </summary>
        private void DetachEventHandlers()
        {
            try
            {
                this.activationFailure.CallLicenseManager -= new ActivationFailure.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationSuccess.CallLicenseManager -= new ActivationSuccess.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationTrialExpired.CallLicenseManager -= new ActivationTrialExpired.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationTrialInProgress.CallLicenseManager -= new ActivationTrialInProgress.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationUpgradeNeeded.CallLicenseManager -= new ActivationUpgradeNeeded.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationLimitReached.CallLicenseManager -= new ActivationLimitReached.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.activationNoLicense.CallLicenseManager -= new ActivationNoLicense.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
                this.deactivationSuccess.CallLicenseManager -= new DeactivationSuccess.CallLicenseManagerDelegate(this.LicenseManager_OnCallLicenseManager);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses a default path in the local application data folder; for product id "ABC" the file
        /// is "ABC.lic" in that folder.
        /// </summary>
        public void CheckLicense(string _ProductId)
        {
            this.CheckLicense(_ProductId, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _ProductId + ".lic"));
        }

        public void CheckLicense(string _ProductId, string _LicenseFilePath)
        {
            // Stored before any read, because ReadLicense checks the file's embedded id against
            // this value.
            ProductIdValue = _ProductId;
            this.licenseFilePath = _LicenseFilePath;
            if (File.Exists(_LicenseFilePath))
            {
                this.ReadLicense();
            }
            else
            {
                // No file yet: start a fresh trial of TrialPeriodValue days from today. The stored
                // version is set equal to the running one, so no upgrade is flagged.
                this.licenseType = LicenseType.Trial;
                this.licenseResult = LicenseResult.TrialInProgress;
                this.trialDaysLeft = TrialPeriodValue;
                this.firstDayOfUse = DateTime.Today;
                this.currentVersion = ProductVersionValue;
            }
            // Snapshot of what was read, or of the fresh defaults, taken before recalculation. It
            // decides whether OnLicenseChanged fires and whether an upgrade flag was already
            // stored.
            LicenseType storedType = this.licenseType;
            LicenseResult storedResult = this.licenseResult;
            this.trialExpired = false;
            if (this.licenseType == LicenseType.Trial)
            {
                // Days left is the smaller of the stored count and the period minus the days since
                // first use, never below zero. With a 30-day period, first use 10 days ago and 25
                // stored, min(25, 20) gives 20. After 40 days, 30 − 40 = −10 clamps to 0 and the
                // trial expires. If the clock moves back, the stored count still caps the result,
                // so the count does not rise.
                this.trialDaysLeft = Math.Max(0, Math.Min(this.trialDaysLeft, TrialPeriodValue - (DateTime.Today - this.firstDayOfUse).Days));
                this.trialExpired = this.trialDaysLeft == 0;
                this.licenseResult = this.trialExpired ? LicenseResult.TrialExpired : LicenseResult.TrialInProgress;
            }
            else if ((this.licenseType == LicenseType.Full) || (this.licenseType == LicenseType.Private))
            {
                this.licenseResult = LicenseResult.Allowed;
            }
            // An upgrade is required when the stored major version is below the running one
            // (stored 2.x, running 3.0), or when the file already held LicenseUpgradeRequired. The
            // second test matters because WriteLicense stores the running version, so after one
            // write the major comparison alone would no longer trigger.
            this.licenseUpgradeRequired = (this.currentVersion.Major < ProductVersionValue.Major) || (storedResult == LicenseResult.LicenseUpgradeRequired);
            if (this.licenseUpgradeRequired)
            {
                this.licenseResult = LicenseResult.LicenseUpgradeRequired;
            }
            // Only an Allowed result skips the dialog; trial, expired and upgrade states all
            // require it.
            this.licenseDialogRequired = this.licenseResult != LicenseResult.Allowed;
            this.shouldExit = this.trialExpired;
            // Written on every check, so the file is refreshed with the recomputed days, the
            // result and the running version, while firstDayOfUse is kept.
            this.WriteLicense();
            // OnLicenseChanged fires only when type or result differs from the snapshot;
            // OnLicenseChecked fires after it on every call.
            if ((storedType != this.licenseType) || (storedResult != this.licenseResult))
            {
                this.RaiseLicenseChanged();
            }
            this.RaiseLicenseChecked();
        }

        /// <summary>
        /// Restores state from the file written by WriteLicense: a block from EncryptLicense
        /// followed by a block from EncryptLicenseDay. Any mismatch in size or product id throws
        /// InvalidLicenseFileException, which CheckLicense does not catch.
        /// </summary>
        private void ReadLicense()
        {
            byte[] store = File.ReadAllBytes(this.licenseFilePath);
            // The block length is taken from a freshly built block rather than a constant, so the
            // reader follows the layout in EncryptLicense. It comes to 65,924 bytes (28 + 32 + 52
            // + 20 + 256 + 65,536).
            int dayOffset = this.EncryptLicense().Length;
            // The day block is 65,920 bytes (108 + 20 + 256 + 65,536), so a valid file is exactly
            // 131,844 bytes.
            if (store.Length != (dayOffset + this.EncryptLicenseDay(DateTime.Today).Length))
            {
                throw new InvalidLicenseFileException();
            }
            // Uses the same hash key and XOR loop as the encode methods; XOR undoes itself, so
            // repeating the loop restores the plain bytes.
            byte[] key = new SHA1Managed().ComputeHash(new UTF8Encoding().GetBytes(XmlPrivateKey.PrivateKey));
            for (int i = 0; i < store.Length; i++)
            {
                for (int j = 0; j < key.Length; j++)
                {
                    store[i] = (byte) (store[i] ^ key[j]);
                }
            }
            // Builds the expected id exactly as it was written: padded with NUL to 20 characters,
            // and truncated to 20 when longer.
            string productId = Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(ProductIdValue.PadRight(20, '\0')), 0, 20);
            // The id sits at offset 112 in the first block, after 28 bytes of ints, 32 of doubles
            // and 52 of zeros. In the day block it sits at offset 108, after 27 ints. Both blocks
            // must therefore carry this product's id.
            if ((Encoding.ASCII.GetString(store, 112, 20) != productId) || (Encoding.ASCII.GetString(store, dayOffset + 108, 20) != productId))
            {
                throw new InvalidLicenseFileException();
            }
            // Days left, type, result and trial period are read as 32-bit ints from offsets 0, 4,
            // 8 and 12, where EncryptLicense writes them.
            this.trialDaysLeft = BitConverter.ToInt32(store, 0);
            this.licenseType = (LicenseType) BitConverter.ToInt32(store, 4);
            this.licenseResult = (LicenseResult) BitConverter.ToInt32(store, 8);
            TrialPeriodValue = BitConverter.ToInt32(store, 12);
            // Version parts are stored as doubles at offsets 28, 36, 44 and 52 and are truncated
            // to int. Build and revision are clamped to zero because Version reports −1 for unset
            // parts and its constructor rejects negatives. A running version "1.2" stores −1.0 for
            // build and revision and reads back as 1.2.0.0.
            this.currentVersion = new Version((int) BitConverter.ToDouble(store, 28), (int) BitConverter.ToDouble(store, 36), Math.Max(0, (int) BitConverter.ToDouble(store, 44)), Math.Max(0, (int) BitConverter.ToDouble(store, 52)));
            // Rebuilds the first day of use from the year (day block offset 8) and the day of the
            // year (offset 0): day 45 becomes January 1 plus 44 days.
            this.firstDayOfUse = new DateTime(BitConverter.ToInt32(store, dayOffset + 8), 1, 1).AddDays(BitConverter.ToInt32(store, dayOffset) - 1);
        }

        /// <summary>
        /// Overwrites the whole file with both encoded blocks (FileMode.Create truncates). The day
        /// block uses firstDayOfUse, so the trial start survives every rewrite. The directory is
        /// created first so the default location works on first run.
        /// </summary>
        private void WriteLicense()
        {
            byte[] license = this.EncryptLicense();
            byte[] day = this.EncryptLicenseDay(this.firstDayOfUse);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(this.licenseFilePath)));
            using (FileStream stream = new FileStream(this.licenseFilePath, FileMode.Create))
            {
                stream.Write(license, 0, license.Length);
                stream.Write(day, 0, day.Length);
            }
        }

        /// <summary>
        /// Copies the current state into a new LicenseCheckedEventArgs; nothing is built when no
        /// handler is subscribed.
        /// </summary>
        private void RaiseLicenseChecked()
        {
            if (this.LicenseCheckedEvent != null)
            {
                LicenseCheckedEventArgs e = new LicenseCheckedEventArgs();
                e.LicenseType = this.licenseType;
                e.LicenseResult = this.licenseResult;
                e.TrialDaysLeft = this.trialDaysLeft;
                e.TrialExpired = this.trialExpired;
                e.LicenseUpgradeRequired = this.licenseUpgradeRequired;
                e.LicenseDialogRequired = this.licenseDialogRequired;
                e.ProductId = ProductIdValue;
                e.ProductName = ProductNameValue;
                e.ProductVersion = ProductVersionValue;
                e.PurchasedVersion = this.currentVersion;
                this.LicenseCheckedEvent(this, e);
            }
        }

        /// <summary>
        /// Works like RaiseLicenseChecked, but the args carry ShouldExit instead of
        /// LicenseDialogRequired.
        /// </summary>
        private void RaiseLicenseChanged()
        {
            if (this.LicenseChangedEvent != null)
            {
                LicenseChangedEventArgs e = new LicenseChangedEventArgs();
                e.LicenseType = this.licenseType;
                e.LicenseResult = this.licenseResult;
                e.ShouldExit = this.shouldExit;
                e.TrialDaysLeft = this.trialDaysLeft;
                e.TrialExpired = this.trialExpired;
                e.LicenseUpgradeRequired = this.licenseUpgradeRequired;
                e.ProductId = ProductIdValue;
                e.ProductName = ProductNameValue;
                e.ProductVersion = ProductVersionValue;
                e.PurchasedVersion = this.currentVersion;
                this.LicenseChangedEvent(this, e);
            }
        }

        private bool DecryptBytes(byte[] KeyArray, byte[] Buffer)
        {
            bool flag;
            try
            {
                RSACryptoServiceProvider key = new RSACryptoServiceProvider();
                key.FromXmlString(KeyArray.ToString());
                byte[] bytes = Encoding.UTF8.GetBytes("<RSAKeyValue><Modulus>yv2NqpOgSNcnq3UX9H7OC5+pJJ//Kf8OgILqI5Y8nrebAuTHHt2i/vkJ29gj+o/mKn3kZDconCH8KOhR2hqDC09fzJM2nUq87Pdb3w8FQm2/BTh4z56duppitam3k76DxE24aFu+x/HusbGIFxelUUWeVZgZJJjK5kJAOqNlQaE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>");
                byte[] buffer = key.Decrypt(bytes, false);
                if (buffer.Length != KeyArray.Length)
                {
                    return false;
                }
                for (int i = 0; i < KeyArray.Length; i++)
                {
                    if (KeyArray[i] != buffer[i])
                    {
                        return false;
                    }
                }
                flag = true;
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Disposes the base component first, then the container that holds the first activator;
        /// any exception during disposal is swallowed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lays out the main license block and XOR-encodes it. The block holds four ints (days
        /// left, type, result, trial period), three zero ints, the running version as four doubles
        /// and thirteen zero ints. These are followed by the product id (20 bytes), owner (256) and
        /// data (65,536), each NUL-padded. Returns null if anything throws. ReadLicense depends on
        /// these offsets, so any change here must be mirrored there.
        /// </summary>
        private byte[] EncryptLicense()
        {
            byte[] buffer;
            try
            {
                MemoryStream input = new MemoryStream();
                input.Write(BitConverter.GetBytes(this.trialDaysLeft), 0, 4);
                input.Write(BitConverter.GetBytes((int) this.licenseType), 0, 4);
                input.Write(BitConverter.GetBytes((int) this.licenseResult), 0, 4);
                input.Write(BitConverter.GetBytes(TrialPeriodValue), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                // Stored as doubles so the block has a fixed size; an unset Build or Revision is
                // stored as −1.0.
                input.Write(BitConverter.GetBytes((double) ProductVersionValue.Major), 0, 8);
                input.Write(BitConverter.GetBytes((double) ProductVersionValue.Minor), 0, 8);
                input.Write(BitConverter.GetBytes((double) ProductVersionValue.Build), 0, 8);
                input.Write(BitConverter.GetBytes((double) ProductVersionValue.Revision), 0, 8);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(Encoding.ASCII.GetBytes(ProductIdValue.PadRight(20, '\0')), 0, 20);
                input.Write(Encoding.ASCII.GetBytes(this.licenseOwner.PadRight(0x100, '\0')), 0, 0x100);
                input.Write(Encoding.ASCII.GetBytes(this.licenseData.PadRight(0x10000, '\0')), 0, 0x10000);
                byte[] bytes = new UTF8Encoding().GetBytes(XmlPrivateKey.PrivateKey);
                SHA1Managed managed = new SHA1Managed();
                byte[] key = managed.ComputeHash(bytes);
                buffer = input.ToArray();
                // Each byte is XOR-ed in turn with all 20 bytes of the SHA-1 of
                // XmlPrivateKey.PrivateKey; running the loop again returns the original bytes.
                for (int i = 0; i < buffer.Length; i++)
                {
                    for (int j = 0; j < key.Length; j++)
                    {
                        buffer[i] = (byte) (buffer[i] ^ key[j]);
                    }
                }
            }
            catch
            {
                buffer = null;
            }
            return buffer;
        }

        /// <summary>
        /// Lays out the day block: day of year, month and year of the given date, then twenty-four
        /// zero ints, then product id, owner and data as in EncryptLicense, encoded the same way.
        /// ReadLicense uses the day of year at offset 0, the year at 8 and the id at 108.
        /// </summary>
        private byte[] EncryptLicenseDay(DateTime _DateTime)
        {
            byte[] buffer;
            try
            {
                MemoryStream input = new MemoryStream();
                input.Write(BitConverter.GetBytes(_DateTime.DayOfYear), 0, 4);
                input.Write(BitConverter.GetBytes(_DateTime.Month), 0, 4);
                input.Write(BitConverter.GetBytes(_DateTime.Year), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(Encoding.ASCII.GetBytes(ProductIdValue.PadRight(20, '\0')), 0, 20);
                input.Write(Encoding.ASCII.GetBytes(this.licenseOwner.PadRight(0x100, '\0')), 0, 0x100);
                input.Write(Encoding.ASCII.GetBytes(this.licenseData.PadRight(0x10000, '\0')), 0, 0x10000);
                byte[] bytes = new UTF8Encoding().GetBytes(XmlPrivateKey.PrivateKey);
                SHA1Managed managed = new SHA1Managed();
                byte[] key = managed.ComputeHash(bytes);
                buffer = input.ToArray();
                for (int i = 0; i < buffer.Length; i++)
                {
                    for (int j = 0; j < key.Length; j++)
                    {
                        buffer[i] = (byte) (buffer[i] ^ key[j]);
                    }
                }
            }
            catch
            {
                buffer = null;
            }
            return buffer;
        }

        private byte[] EncryptLicenseNumber(int _PercentageRemaining)
        {
            byte[] buffer;
            try
            {
                MemoryStream input = new MemoryStream();
                input.Write(BitConverter.GetBytes(_PercentageRemaining), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(Encoding.ASCII.GetBytes(ProductIdValue.PadRight(20, '\0')), 0, 20);
                input.Write(Encoding.ASCII.GetBytes(this.licenseOwner.PadRight(0x100, '\0')), 0, 0x100);
                input.Write(Encoding.ASCII.GetBytes(this.licenseData.PadRight(0x10000, '\0')), 0, 0x10000);
                byte[] bytes = new UTF8Encoding().GetBytes(XmlPrivateKey.PrivateKey);
                SHA1Managed managed = new SHA1Managed();
                byte[] key = managed.ComputeHash(bytes);
                buffer = input.ToArray();
                for (int i = 0; i < buffer.Length; i++)
                {
                    for (int j = 0; j < key.Length; j++)
                    {
                        buffer[i] = (byte) (buffer[i] ^ key[j]);
                    }
                }
            }
            catch
            {
                buffer = null;
            }
            return buffer;
        }

        private byte[] EncryptProductNameAndVersion(StringBuilder _ProductInformation)
        {
            byte[] buffer;
            try
            {
                MemoryStream input = new MemoryStream();
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(BitConverter.GetBytes(0), 0, 4);
                input.Write(Encoding.ASCII.GetBytes(ProductIdValue.PadRight(20, '\0')), 0, 20);
                input.Write(Encoding.ASCII.GetBytes(this.licenseOwner.PadRight(0x100, '\0')), 0, 0x100);
                input.Write(Encoding.ASCII.GetBytes(this.licenseData.PadRight(0x10000, '\0')), 0, 0x10000);
                byte[] bytes = new UTF8Encoding().GetBytes(XmlPrivateKey.PrivateKey);
                SHA1Managed managed = new SHA1Managed();
                byte[] key = managed.ComputeHash(bytes);
                buffer = input.ToArray();
                for (int i = 0; i < buffer.Length; i++)
                {
                    for (int j = 0; j < key.Length; j++)
                    {
                        buffer[i] = (byte) (buffer[i] ^ key[j]);
                    }
                }
            }
            catch
            {
                buffer = null;
            }
            return buffer;
        }

        /// <summary>
        /// Returns the address of the first interface that is up and not loopback, as two-digit
        /// uppercase hex bytes joined by colons: bytes 00 1A 2B give "00:1A:2B". Returns an empty
        /// string when no interface qualifies or enumeration throws. If the first qualifying
        /// interface has no physical address, the loop still stops there and the result is empty.
        /// </summary>
        public static string GetMacAddress()
        {
            string mac = string.Empty;
            try
            {
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if ((networkInterface.OperationalStatus == OperationalStatus.Up) && (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback))
                    {
                        byte[] bytes = networkInterface.GetPhysicalAddress().GetAddressBytes();
                        StringBuilder builder = new StringBuilder();
                        for (int i = 0; i < bytes.Length; i++)
                        {
                            if (i > 0)
                            {
                                builder.Append(':');
                            }
                            builder.Append(bytes[i].ToString("X2"));
                        }
                        mac = builder.ToString();
                        break;
                    }
                }
            }
            catch
            {
            }
            return mac;
        }

        /// <summary>
        /// True when some Ethernet interface whose description contains "eth" (case-sensitive) has
        /// the given address. Each byte is compared with the next two characters, ignoring case,
        /// and after every byte but the last three characters are skipped. Any one-character
        /// separator is therefore accepted: "00-1a-2b" matches bytes 00 1A 2B. Characters after the
        /// last byte's pair are not compared. A null or short string, or an interface with no
        /// address bytes, gives false. Exceptions from interface enumeration are not caught here.
        /// </summary>
        public static bool IsMacAddressExistent(string _Address)
        {
            NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            for (int i = 0; i < allNetworkInterfaces.Length; i++)
            {
                if ((allNetworkInterfaces[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet) && allNetworkInterfaces[i].Description.Contains("eth"))
                {
                    PhysicalAddress address = allNetworkInterfaces[i].GetPhysicalAddress();
                    byte[] bytes = address.GetAddressBytes();
                    string remaining = _Address;
                    bool matches = bytes.Length > 0;
                    for (int j = 0; (j < bytes.Length) && matches; j++)
                    {
                        if ((remaining == null) || (remaining.Length < 2) || !bytes[j].ToString("X2").Equals(remaining.Substring(0, 2), StringComparison.OrdinalIgnoreCase))
                        {
                            matches = false;
                        }
                        else if (j < (bytes.Length - 1))
                        {
                            remaining = (remaining.Length > 3) ? remaining.Substring(3) : string.Empty;
                        }
                    }
                    if (matches)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Completion callback from the activator and from the result forms; act.DialogResult is
        /// set to OK on every outcome, failures included. An error or an Undefined result becomes
        /// ActivationFailed, and the error is kept for the failure form. An Allowed result is saved
        /// and announced at once. TrialInProgress also takes the server's day count, and every
        /// other result is stored as given.
        /// </summary>
        private void LicenseManager_OnCallLicenseManager(object sender, ActivationCompletedEventArgs e)
        {
            this.licenseType = e.LicenseType;
            this.act.DialogResult = DialogResult.OK;
            if ((e.Error != null) || (e.LicenseResult == LicenseResult.Undefined))
            {
                this.activationError = e.Error;
                this.licenseResult = LicenseResult.ActivationFailed;
                return;
            }
            switch (e.LicenseResult)
            {
                // Only this Allowed path writes the file and raises OnLicenseChanged; other
                // results stay in memory until the next CheckLicense.
                case LicenseResult.Allowed:
                    this.shouldExit = true;
                    this.licenseResult = LicenseResult.Allowed;
                    this.SuccessfullyActivated();
                    return;

                case LicenseResult.TrialInProgress:
                    this.trialDaysLeft = e.TrialDaysLeft;
                    break;
            }
            this.licenseResult = e.LicenseResult;
        }

        /// <summary>
        /// Mirrors upload progress onto the activate control's progress bar. The long byte counts
        /// are cast to int, and any exception while setting the bar is only written to debug
        /// output.
        /// </summary>
        private void LicenseManager_OnUploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            try
            {
                this.activateControl.Progress.Maximum = (int) e.TotalBytesToSend;
                this.activateControl.Progress.Value = (int) e.BytesSent;
                this.activateControl.Progress.Update();
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Waits for pending finalizers, then runs the dialog loop. Every exception is swallowed,
        /// including the unknown-result exception from CentralController, so callers learn the
        /// outcome only through properties and events.
        /// </summary>
        public void ShowDialog()
        {
            try
            {
                GC.WaitForPendingFinalizers();
                this.CentralController();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the agreement modally, disposes it and returns the user's choice.
        /// </summary>
        public DialogResult ShowLicenseAgreement()
        {
            using (LicenseAgreement agreement = new LicenseAgreement())
            {
                return agreement.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the form for the current licenseResult. It repeats while a dialog is still
        /// required and the last activation screen returned OK, which set licenseUpgradeRequired.
        /// The flag is cleared at the top of each pass, so a pass that never reaches
        /// ShowActivationWindow ends the loop. ShowSuccessForm also clears it, so an Allowed result
        /// stops the loop.
        /// </summary>
        private void CentralController()
        {
            do
            {
                this.licenseUpgradeRequired = false;
                switch (this.licenseResult)
                {
                    case LicenseResult.Allowed:
                        this.ShowSuccessForm();
                        break;

                    case LicenseResult.SuccessfullyDeactivated:
                        this.ShowDeactivationSuccessForm();
                        break;

                    case LicenseResult.TrialInProgress:
                        this.TrialInProgress();
                        break;

                    case LicenseResult.ActiveTrialRegistered:
                        this.TrialInProgress();
                        break;

                    case LicenseResult.ActivationLimitReached:
                        this.ShowActivationLimitReachedForm();
                        break;

                    case LicenseResult.ActivationFailed:
                        this.ShowActivationFailure();
                        break;

                    case LicenseResult.TrialExpired:
                        this.ShowTrialExpired();
                        break;

                    case LicenseResult.NoLicense:
                        this.ShowActivationNoLicense();
                        break;

                    case LicenseResult.LicenseUpgradeRequired:
                        this.ShowActivationWindow();
                        if (this.licenseType == LicenseType.Trial)
                        {
                            Version version2 = new Version(ProductVersionValue.Major, ProductVersionValue.Minor, ProductVersionValue.Build);
                            if (!version2.Equals(new Version(this.currentVersion.Major, this.currentVersion.Minor, this.currentVersion.Build)))
                            {
                                this.TrialUpgradeNeeded();
                            }
                        }
                        break;

                    // Any result not listed above, Undefined included, marks exit and throws;
                    // ShowDialog catches the exception.
                    default:
                        this.shouldExit = true;
                        throw new Exception(this.licenseResult + " is an unknown case.");
                }
            }
            while (this.licenseDialogRequired && this.licenseUpgradeRequired);
        }

        /// <summary>
        /// Each result form is rebuilt here with the current licenseType and the shared act; a
        /// Retry or Yes answer opens the activation window.
        /// </summary>
        private void ShowActivationFailure()
        {
            try
            {
                this.shouldExit = true;
                this.activationFailure = new ActivationFailure(this.act, this.licenseType);
                if (this.activationError != null)
                {
                    this.activationFailure.Error = this.activationError;
                }
                this.ShowActivationWindowOn(this.activationFailure.ShowDialog());
            }
            catch
            {
            }
        }

        private void ShowActivationLimitReachedForm()
        {
            try
            {
                this.shouldExit = true;
                this.activationLimitReached = new ActivationLimitReached(this.act, this.licenseType);
                this.ShowActivationWindowOn(this.activationLimitReached.ShowDialog());
            }
            catch
            {
            }
        }

        private void ShowActivationNoLicense()
        {
            try
            {
                this.shouldExit = true;
                this.activationNoLicense = new ActivationNoLicense(this.act, this.licenseType);
                this.ShowActivationWindowOn(this.activationNoLicense.ShowDialog());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows ChooseLicense, then the activate or deactivate screen depending on the chosen
        /// type. Each call creates a new LicenseActivator and subscribes it for progress and
        /// completion. After the screen closes, the completion handler is removed, the result forms
        /// are detached and any pending activation is cancelled. A Retry result, which Back
        /// produces, starts the whole sequence again recursively. Otherwise licenseUpgradeRequired
        /// records whether the result was OK.
        /// </summary>
        private void ShowActivationWindow()
        {
            this.shouldExit = true;
            this.licenseActivator = new LicenseActivator();
            // Set before the dialogs are shown; the last line of the method overwrites it unless a
            // Retry recursion returns first.
            this.licenseUpgradeRequired = true;
            this.licenseActivator.OnActivationProgressChanged += new UploadProgressChangedEventHandler(this.LicenseManager_OnUploadProgressChanged);
            this.licenseActivator.OnActivationCompleted += new LicenseActivator.ActivationCompletedEventHandler(this.LicenseManager_OnCallLicenseManager);
            DialogResult result = this.Acceptlicense.ShowDialog();
            if (result == DialogResult.OK)
            {
                result = Activation.ShowScreen(this.act, (this.Acceptlicense.LicenseType == LicenseType.Deactivated) ? ((Control) this.deactivateControl) : this.activateControl);
                this.licenseActivator.OnActivationCompleted -= new LicenseActivator.ActivationCompletedEventHandler(this.LicenseManager_OnCallLicenseManager);
                this.DetachEventHandlers();
                if (this.licenseActivator.IsBusy)
                {
                    this.licenseActivator.CancelActivationAsyc();
                }
            }
            if (result == DialogResult.Retry)
            {
                this.ShowActivationWindow();
                return;
            }
            this.licenseUpgradeRequired = result == DialogResult.OK;
        }

        /// <summary>
        /// Ignored while an activation is running. Otherwise it hooks up the result forms and
        /// starts activation against ManufacturerLinks.ProductActivation, passing the static
        /// product values and the chosen key. A synchronous failure, such as a malformed URL
        /// rejected by the Uri constructor, is recorded as ActivationFailed, and act's result is
        /// set to OK as the completion callback does for errors.
        /// </summary>
        private void LicenseManager_OnContinueClicked()
        {
            if (!this.licenseActivator.IsBusy)
            {
                this.AttachEventHandlers();
                try
                {
                    this.licenseActivator.ActivateAsync(new Uri(ManufacturerLinks.ProductActivation), ProductName, ProductId, ProductVersion, this.Acceptlicense.LicenseType, this.Acceptlicense.LicenseKey, TrialPeriod, null);
                }
                catch (Exception exception)
                {
                    this.activationError = exception;
                    this.licenseResult = LicenseResult.ActivationFailed;
                    this.act.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Retry makes ShowActivationWindow restart from the license choice.
        /// </summary>
        private void LicenseManager_OnBackClicked()
        {
            this.act.DialogResult = DialogResult.Retry;
        }

        /// <summary>
        /// Only Retry or Yes leads back to activation; any other answer returns to
        /// CentralController.
        /// </summary>
        private void ShowActivationWindowOn(DialogResult result)
        {
            if ((result == DialogResult.Retry) || (result == DialogResult.Yes))
            {
                this.ShowActivationWindow();
            }
        }

        /// <summary>
        /// Reuses the instance built in the constructor rather than creating a new one.
        /// </summary>
        private void ShowDeactivationSuccessForm()
        {
            try
            {
                this.shouldExit = true;
                this.deactivationSuccess.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clearing licenseUpgradeRequired ends the CentralController loop after the success form
        /// is shown.
        /// </summary>
        private void ShowSuccessForm()
        {
            try
            {
                this.licenseDialogRequired = true;
                this.licenseUpgradeRequired = false;
                this.activationSuccess = new ActivationSuccess(this.act, this.licenseType);
                this.activationSuccess.ShowDialog();
            }
            catch
            {
            }
        }

        private void ShowTrialExpired()
        {
            try
            {
                this.shouldExit = true;
                this.activationTrialExpired = new ActivationTrialExpired(this.act, this.licenseType);
                this.ShowActivationWindowOn(this.activationTrialExpired.ShowDialog());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Persists the activated state and announces it. Errors are only logged, so the activation
        /// callback never throws from here.
        /// </summary>
        private void SuccessfullyActivated()
        {
            try
            {
                this.WriteLicense();
                this.RaiseLicenseChanged();
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Shows the remaining trial days as text; like the other result forms, its answer can lead
        /// to activation.
        /// </summary>
        private void TrialInProgress()
        {
            try
            {
                this.activationTrialInProgress = new ActivationTrialInProgress(this.act, this.licenseType);
                this.activationTrialInProgress.DaysLeft = this.trialDaysLeft.ToString();
                this.ShowActivationWindowOn(this.activationTrialInProgress.ShowDialog());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the full running and stored versions before offering activation.
        /// </summary>
        private void TrialUpgradeNeeded()
        {
            try
            {
                this.activationUpgradeNeeded = new ActivationUpgradeNeeded(this.act, this.licenseType);
                this.activationUpgradeNeeded.CurrentVersion = ProductVersionValue.ToString();
                this.activationUpgradeNeeded.PurchasedVersion = this.currentVersion.ToString();
                this.ShowActivationWindowOn(this.activationUpgradeNeeded.ShowDialog());
            }
            catch
            {
            }
        }

        /// <summary>
        /// CheckLicense sets this from trialExpired; most dialog paths, and an Allowed activation,
        /// set it to true.
        /// </summary>
        public bool ShouldExit
        {
            get
            {
                return this.shouldExit;
            }
            set
            {
                this.shouldExit = value;
            }
        }

        public bool LicenseDialogRequired
        {
            get
            {
                return this.licenseDialogRequired;
            }
            set
            {
                this.licenseDialogRequired = value;
            }
        }

        public bool TrialExpired
        {
            get
            {
                return this.trialExpired;
            }
            set
            {
                this.trialExpired = value;
            }
        }

        public bool LicenseUpgradeRequired
        {
            get
            {
                return this.licenseUpgradeRequired;
            }
            set
            {
                this.licenseUpgradeRequired = value;
            }
        }

        /// <summary>
        /// The setter replaces the name that is passed to the activator and reported in events.
        /// </summary>
        public static string ProductName
        {
            get
            {
                return ProductNameValue;
            }
            set
            {
                ProductNameValue = value;
            }
        }

        public static string ProductId
        {
            get
            {
                return ProductIdValue;
            }
            set
            {
                ProductIdValue = value;
            }
        }

        /// <summary>
        /// Read-only, because the running version is fixed at type initialization.
        /// </summary>
        public static Version ProductVersion
        {
            get
            {
                return ProductVersionValue;
            }
        }

        /// <summary>
        /// Setting this before CheckLicense changes the period of a fresh trial, but reading an
        /// existing file replaces it with the stored period.
        /// </summary>
        public static int TrialPeriod
        {
            get
            {
                return TrialPeriodValue;
            }
            set
            {
                TrialPeriodValue = value;
            }
        }

        public int TrialDaysLeft
        {
            get
            {
                return this.trialDaysLeft;
            }
            set
            {
                this.trialDaysLeft = value;
            }
        }

        /// <summary>
        /// Instance properties that forward to static ChooseLicense members, so a change made
        /// through one manager applies to all managers.
        /// </summary>
        public bool PrivateEnabled
        {
            get
            {
                return ChooseLicense.PrivateEnabled;
            }
            set
            {
                ChooseLicense.PrivateEnabled = value;
            }
        }

        public bool TrialEnabled
        {
            get
            {
                return ChooseLicense.TrialEnabled;
            }
            set
            {
                ChooseLicense.TrialEnabled = value;
            }
        }

        public bool FullEnabled
        {
            get
            {
                return ChooseLicense.FullEnabled;
            }
            set
            {
                ChooseLicense.FullEnabled = value;
            }
        }

        /// <summary>
        /// Setting the type or result directly neither writes the file nor raises events, and the
        /// next CheckLicense re-reads the file.
        /// </summary>
        public LicenseType LicenseType
        {
            get
            {
                return this.licenseType;
            }
            set
            {
                this.licenseType = value;
            }
        }

        public LicenseResult LicenseResult
        {
            get
            {
                return this.licenseResult;
            }
            set
            {
                this.licenseResult = value;
            }
        }
    }
}
