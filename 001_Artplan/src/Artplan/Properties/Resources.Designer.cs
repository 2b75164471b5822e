using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Artplan.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager _resourceManager;

        private static System.Globalization.CultureInfo _resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                bool flag = object.ReferenceEquals(_resourceManager, null);
                if (flag)
                {
                    _resourceManager = new System.Resources.ResourceManager("Artplan.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }

        internal static Bitmap ApSplash1b
        {
            get
            {
                object @object = ResourceManager.GetObject("AP_splash1b", _resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap DeleteTable
        {
            get
            {
                object @object = ResourceManager.GetObject("DeleteTable", _resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap PeltelinLogo
        {
            get
            {
                object @object = ResourceManager.GetObject("PELTELIN logo", _resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap RowDelete
        {
            get
            {
                object @object = ResourceManager.GetObject("RowDelete", _resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap RowInsert
        {
            get
            {
                object @object = ResourceManager.GetObject("RowInsert", _resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap Save
        {
            get
            {
                object @object = ResourceManager.GetObject("Save", _resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap SplashArtplan
        {
            get
            {
                object @object = ResourceManager.GetObject("splashARTPLAN", _resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap T7FProg
        {
            get
            {
                object @object = ResourceManager.GetObject("T7Fprog", _resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap PrivaraLogo
        {
            get
            {
                object @object = ResourceManager.GetObject("PRIVARA Logo", _resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap Triflasm
        {
            get
            {
                object @object = ResourceManager.GetObject("triflasm", _resourceCulture);
                return (Bitmap)@object;
            }
        }
    }
}
