/*
 * A routing effect whose platform registration must match its full CalveTix-prefixed ID.
 */
using Xamarin.Forms;

namespace CalveTix.Effects
{
    public class SearchBarBackgroundEffect: RoutingEffect
    {
        public SearchBarBackgroundEffect(): base("CalveTix.SearchBarBackgroundEffect")
        {
        }
    }
}
