using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
namespace WindowsFormsApplication1.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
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
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("WindowsFormsApplication1.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}
		internal static Bitmap LeftBracket
		{
			get
			{
				object obj = Resources.ResourceManager.GetObject("LeftBracket", Resources.resourceCulture);
				return (Bitmap)obj;
			}
		}
		internal static Bitmap RightBracket
		{
			get
			{
				object obj = Resources.ResourceManager.GetObject("RightBracket", Resources.resourceCulture);
				return (Bitmap)obj;
			}
		}
		internal static Bitmap VerticalBar
		{
			get
			{
				object obj = Resources.ResourceManager.GetObject("VerticalBar", Resources.resourceCulture);
				return (Bitmap)obj;
			}
		}
	}
}
