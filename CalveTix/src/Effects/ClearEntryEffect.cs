/*
 * A routing effect that each platform registers against this exact effect ID.
 */
using Xamarin.Forms;

namespace CalveTix.Effects
{
    public class ClearEntryEffect: RoutingEffect
    {
       public ClearEntryEffect(): base("Effects.ClearEntryEffect")
       {
       }
    }
}
