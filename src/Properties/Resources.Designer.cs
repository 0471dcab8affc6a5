namespace ZALVATRA.ProductManager.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan = null;
        private static CultureInfo resourceCulture = null;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("ZALVATRA.ProductManager.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string Header
        {
            get
            {
                return ResourceManager.GetString("Header", resourceCulture);
            }
        }

        internal static string HelpLink
        {
            get
            {
                return ResourceManager.GetString("HelpLink", resourceCulture);
            }
        }

        internal static string MissingEULA
        {
            get
            {
                return ResourceManager.GetString("MissingEULA", resourceCulture);
            }
        }

        internal static string ProductLink
        {
            get
            {
                return ResourceManager.GetString("ProductLink", resourceCulture);
            }
        }

        internal static string Support
        {
            get
            {
                return ResourceManager.GetString("Support", resourceCulture);
            }
        }

        internal static string TextContinue
        {
            get
            {
                return ResourceManager.GetString("TextContinue", resourceCulture);
            }
        }

        internal static string TextEnterLicenseKey
        {
            get
            {
                return ResourceManager.GetString("TextEnterLicenseKey", resourceCulture);
            }
        }
    }
}
