// Stands in for Xamarin.Auth: the code only names its namespace.
namespace Xamarin.Auth
{
    class Account
    {
    }
}
