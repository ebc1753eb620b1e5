// The ids of the resources in Resources/ (drawable, id, layout, mipmap, string, style), numbered as the Android resource compiler numbers them.
namespace CalveTix.Droid
{
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int clear_entry_icon = 0x7f020000;
		}

		public partial class Id
		{
			public const int sliding_tabs = 0x7f030000;
			public const int toolbar = 0x7f030001;
		}

		public partial class Layout
		{
			public const int Tabbar = 0x7f040000;
			public const int Toolbar = 0x7f040001;
		}

		public partial class Mipmap
		{
			public const int icon = 0x7f050000;
		}

		public partial class String
		{
			public const int ApplicationName = 0x7f060000;
		}

		public partial class Style
		{
			public const int MyTheme = 0x7f070000;
		}
	}
}
