/*
 * Holds the support e-mail address and the web links the program uses, as settable static strings.
 * Every value is built once at type initialization: stored text is passed through Decoder.Decode,
 * and for most links the current culture name and the application's product version are inserted
 * between decoded fragments. Because this happens only once, a later culture change is not
 * reflected. Each setter replaces the whole string without adding culture or version again.
 * LicenseManager passes ProductActivation to the activator as its target URI.
 */
namespace ZALVATRA.ProductManager
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Windows.Forms;

    public static class ManufacturerLinks
    {
        /// <summary>
        /// Static initializers run in textual order when the class is first used; nothing is
        /// appended to this address.
        /// </summary>
        private static string supportEmailAddress = Decoder.Decode("cwB1AHAAcABvAHIAdABAAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQA");
        private static string homepage = Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwA=");
        /// <summary>
        /// Built as decoded prefix, then culture name, then decoded fragment, then product version;
        /// every link built this way uses the same fragment between culture and version.
        /// </summary>
        private static string productActivation = (Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBwAHIAbwBkAHUAYwB0AHMALwBhAGMAdABpAHYAYQB0AGkAbwBuAC8AaQBuAGQAZQB4AC4AcABoAHAAPwBjAHUAbAB0AHUAcgBlAD0A") + CultureInfo.CurrentCulture.Name + Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA==") + Application.ProductVersion);
        private static string productUpdate = (Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwB1AHAAZABhAHQAZQBzAC8AaQBuAGQAZQB4AC4AcABoAHAAPwBjAHUAbAB0AHUAcgBlAD0A") + CultureInfo.CurrentCulture.Name + Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA==") + Application.ProductVersion);
        private static string productPage = (Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBpAG4AZABlAHgALgBwAGgAcAA/AGMAdQBsAHQAdQByAGUAPQA=") + CultureInfo.CurrentCulture.Name + Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA==") + Application.ProductVersion);
        /// <summary>
        /// Joins five parts with string.Concat: the usual prefix, culture, fragment and version,
        /// followed by a further decoded suffix.
        /// </summary>
        private static string faq = string.Concat(new string[] { Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBmAGEAcQAvAGkAbgBkAGUAeAAuAHAAaABwAD8AYwB1AGwAdAB1AHIAZQA9AA=="), CultureInfo.CurrentCulture.Name, Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA=="), Application.ProductVersion, Decoder.Decode("JgBxAD0A") });
        private static string privacy = (Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBkAGkAcwBjAGwAYQBpAG0AZQByAC8AaQBuAGQAZQB4AC4AcABoAHAAPwBjAHUAbAB0AHUAcgBlAD0A") + CultureInfo.CurrentCulture.Name + Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA==") + Application.ProductVersion);
        private static string productStartpage = (Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBzAHQAYQByAHQAcABhAGcAZQAvAD8AYwB1AGwAdAB1AHIAZQA9AA==") + CultureInfo.CurrentCulture.Name + Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA==") + Application.ProductVersion);
        /// <summary>
        /// Shares its decoded prefix with manualBugreport; the two links differ only in the final
        /// decoded part.
        /// </summary>
        private static string automaticBugreport = string.Concat(new string[] { Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBjAG8AbQAvAGUAcgByAG8AcgByAGUAcABvAHIAdAAuAHAAaABwAD8AYwB1AGwAdAB1AHIAZQA9AA=="), CultureInfo.CurrentCulture.Name, Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA=="), Application.ProductVersion, Decoder.Decode("JgB0AHkAcABlAD0AYQB1AHQAbwBtAGEAdABpAGMA") });
        private static string manualBugreport = string.Concat(new string[] { Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBjAG8AbQAvAGUAcgByAG8AcgByAGUAcABvAHIAdAAuAHAAaABwAD8AYwB1AGwAdAB1AHIAZQA9AA=="), CultureInfo.CurrentCulture.Name, Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA=="), Application.ProductVersion, Decoder.Decode("JgB0AHkAcABlAD0AbQBhAG4AdQBhAGwA") });
        private static string recommendLink = (Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBjAG8AbQAvAHIAZQBjAG8AbQBtAGUAbgBkAC4AcABoAHAAPwBjAHUAbAB0AHUAcgBlAD0A") + CultureInfo.CurrentCulture.Name + Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA==") + Application.ProductVersion);
        /// <summary>
        /// Nothing is appended, so this link does not vary with culture or version.
        /// </summary>
        private static string geoUrl = Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBnAGUAbwAvAG0AYQBwAC8AaQBuAGQAZQB4AC4AcABoAHAA");
        /// <summary>
        /// Built like productActivation, but from its own decoded prefix.
        /// </summary>
        private static string geoActivation = (Decoder.Decode("aAB0AHQAcABzADoALwAvAHMAcwBsAC4AbABpAHYAZQB6AGkAbABsAGEALgBuAGUAdAAvAGcAZQBvAC8AYQBjAHQAaQB2AGEAdABlAC8AaQBuAGQAZQB4AC4AcABoAHAAPwBjAHUAbAB0AHUAcgBlAD0A") + CultureInfo.CurrentCulture.Name + Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA==") + Application.ProductVersion);
        private static string geoActivationTutorial = (Decoder.Decode("aAB0AHQAcAA6AC8ALwB3AHcAdwAuAGwAaQB2AGUAegBpAGwAbABhAC4AbgBlAHQALwBhAHIAdABpAGMAbABlAHMALwA/AGEAcgB0AGkAYwBsAGUAPQBhAGMAdABpAHYAYQB0AGUAXwBnAGUAbwBfAHQAcgBhAGMAawBpAG4AZwAmAGMAdQBsAHQAdQByAGUAPQA=") + CultureInfo.CurrentCulture.Name + Decoder.Decode("JgBwAHIAbwBkAHUAYwB0AF8AdgBlAHIAcwBpAG8AbgA9AA==") + Application.ProductVersion);

        /// <summary>
        /// Opens a new e-mail to SupportEmailAddress; a failure to start a mail program is caught.
        /// </summary>
        internal static void MailSupport()
        {
            try
            {
                Process.Start("mailto:" + supportEmailAddress);
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
            }
        }

        /// <summary>
        /// Each setter stores the given string as is; culture and version are not appended again.
        /// </summary>
        public static string GeoActivationTutorial
        {
            get
            {
                return geoActivationTutorial;
            }
            set
            {
                geoActivationTutorial = value;
            }
        }

        public static string Recommend
        {
            get
            {
                return recommendLink;
            }
            set
            {
                recommendLink = value;
            }
        }

        /// <summary>
        /// MailSupport prefixes this with "mailto:", so a replacement should be a bare address.
        /// </summary>
        public static string SupportEmailAddress
        {
            get
            {
                return supportEmailAddress;
            }
            set
            {
                supportEmailAddress = value;
            }
        }

        public static string Homepage
        {
            get
            {
                return homepage;
            }
            set
            {
                homepage = value;
            }
        }

        /// <summary>
        /// LicenseManager wraps this in a Uri when activating. A value that is not an absolute URI
        /// makes that constructor throw, and the exception is caught there and reported as an
        /// activation failure.
        /// </summary>
        public static string ProductActivation
        {
            get
            {
                return productActivation;
            }
            set
            {
                productActivation = value;
            }
        }

        public static string GeoUrl
        {
            get
            {
                return geoUrl;
            }
            set
            {
                geoUrl = value;
            }
        }

        public static string GeoActivation
        {
            get
            {
                return geoActivation;
            }
            set
            {
                geoActivation = value;
            }
        }

        public static string ProductPage
        {
            get
            {
                return productPage;
            }
            set
            {
                productPage = value;
            }
        }

        public static string Faq
        {
            get
            {
                return faq;
            }
            set
            {
                faq = value;
            }
        }

        public static string Privacy
        {
            get
            {
                return privacy;
            }
            set
            {
                privacy = value;
            }
        }

        public static string ProductUpdate
        {
            get
            {
                return productUpdate;
            }
            set
            {
                productUpdate = value;
            }
        }

        public static string ProductStartpage
        {
            get
            {
                return productStartpage;
            }
            set
            {
                productStartpage = value;
            }
        }

        public static string ManualBugreport
        {
            get
            {
                return manualBugreport;
            }
            set
            {
                manualBugreport = value;
            }
        }

        public static string AutomaticBugreport
        {
            get
            {
                return automaticBugreport;
            }
            set
            {
                automaticBugreport = value;
            }
        }
    }
}
