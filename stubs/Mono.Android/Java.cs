// Stands in for the Java interop base types of Mono.Android (Java.Lang).
namespace Java.Lang
{
	public class Object
	{
	}
}
