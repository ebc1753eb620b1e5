/*
 * Declares an attached bindable property whose change callback copies each new value into the
 * binding contexts of the control's two patient collection views, so both views bind to the same
 * object.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientCollectionViewControl : StackLayout
    {
        public static readonly BindableProperty ViewModelBindingProperty =
        BindableProperty.CreateAttached("BindingContext", typeof(Object), typeof(PatientCollectionViewControl),
                                       default(object), BindingMode.Default, null, (bindable, oldValue, newValue) =>
                                       {
                                           // The attached property can be set on any bindable
                                           // object, but only this control forwards the value to
                                           // its child views.
                                           if (bindable is PatientCollectionViewControl control)
                                           {
                                               control.PatientCollectionViewSmall.BindingContext = newValue;
                                               control.PatientCollectionViewL.BindingContext = newValue;
                                           }
                                       });
    }
}
