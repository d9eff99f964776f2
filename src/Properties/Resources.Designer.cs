using MyBaiduYun.Properties;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace MyBaiduYun.Properties
{
	[DebuggerNonUserCode]
	[CompilerGenerated]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					resourceMan = new ResourceManager("MyBaiduYun.Properties.Resources", typeof(global::MyBaiduYun.Properties.Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			get
			{
				return resourceCulture;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap click_2_26
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("click_2_26", resourceCulture);
			}
		}

		internal static Bitmap defaultQRCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("defaultQRCode", resourceCulture);
			}
		}

		internal static Bitmap envelope_24
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("envelope_24", resourceCulture);
			}
		}

		internal static Bitmap folder_24
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("folder_24", resourceCulture);
			}
		}

		internal static Bitmap help
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("help", resourceCulture);
			}
		}

		internal static Bitmap info_16
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("info_16", resourceCulture);
			}
		}

		internal static Bitmap logo2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("logo2", resourceCulture);
			}
		}

		internal static Bitmap dravitro01
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("dravitro01", resourceCulture);
			}
		}

		internal static Bitmap dravitro5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("dravitro5", resourceCulture);
			}
		}

		internal static Bitmap pill_18
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("pill_18", resourceCulture);
			}
		}

		internal static Bitmap pill_22
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("pill_22", resourceCulture);
			}
		}

		internal static Bitmap pill_24
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("pill_24", resourceCulture);
			}
		}

		internal static Bitmap pill_24_02
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("pill_24_02", resourceCulture);
			}
		}

		internal static Bitmap pill_26
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("pill_26", resourceCulture);
			}
		}

		internal static Bitmap shouhuoma_square
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("shouhuoma_square", resourceCulture);
			}
		}

		internal static Bitmap shouhuoma_square3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("shouhuoma_square3", resourceCulture);
			}
		}

		internal static Bitmap transfer_24
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)ResourceManager.GetObject("transfer_24", resourceCulture);
			}
		}
	}
}
