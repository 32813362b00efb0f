// Stand-in for Xamarin.Android's Java interop: Java.Lang.Object, the Android.Runtime helpers that the
// app calls, and the framework's own resource ids (Android.Resource).
namespace Java.Lang
{
	public class Object : Android.Runtime.IJavaObject
	{
	}
}

namespace Java.Util
{
	// The app imports this namespace and calls nothing in it.
	internal static class Marker
	{
	}
}

namespace Android.Util
{
	// The app imports this namespace and calls nothing in it.
	internal static class Marker
	{
	}
}

namespace Android.Runtime
{
	public interface IJavaObject
	{
	}

	public static class Extensions
	{
		public static T JavaCast<T>(this IJavaObject instance) where T : class, IJavaObject
		{
			return (T)instance;
		}
	}

	public static class ResourceIdManager
	{
		// Renumbers library projects' resource ids on a real device; this app links no resource library.
		public static void UpdateIdValues()
		{
		}
	}
}

namespace Android
{
	public static class Resource
	{
		public static class Id
		{
			public const int Home = 16908332;
		}

		public static class Color
		{
			public const int Transparent = 17170445;
		}
	}
}
