using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace GarbeRex.Properties
{
    /// <summary>
    /// 이미지 리소스
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("GarbeRex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        internal static Bitmap elementtable_16
        {
            get { return GetBitmap("elementtable_16"); }
        }

        internal static Bitmap excel_16
        {
            get { return GetBitmap("excel_16"); }
        }

        internal static Bitmap filter_16
        {
            get { return GetBitmap("filter_16"); }
        }

        internal static Bitmap filter_sort_16
        {
            get { return GetBitmap("filter_sort_16"); }
        }

        internal static Bitmap graph_16
        {
            get { return GetBitmap("graph_16"); }
        }

        internal static Bitmap nodetable_16
        {
            get { return GetBitmap("nodetable_16"); }
        }

        internal static Bitmap report_16
        {
            get { return GetBitmap("report_16"); }
        }

        internal static Bitmap table_all_16
        {
            get { return GetBitmap("table_all_16"); }
        }

        internal static Bitmap table_sel_16
        {
            get { return GetBitmap("table_sel_16"); }
        }

        internal static Bitmap table_style_16
        {
            get { return GetBitmap("table_style_16"); }
        }
    }
}
