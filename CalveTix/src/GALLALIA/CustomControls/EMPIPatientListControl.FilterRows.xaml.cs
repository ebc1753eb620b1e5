/*
 * Narrows a sequence of EMPIMatchItem rows to those matching the name filter entry's text, and
 * keeps the result as the rows to display; the Data bindable property passes each incoming value
 * on to Data as it changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmHelpers;
using CalveTix.GALLALIA.Controllers;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Models;
using CalveTix.GALLALIA.Services;
using CalveTix.GALLALIA.ViewModels.EMPIPatientViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class EMPIPatientListControl : StackLayout
    {
        /// <summary>
        /// Holds a deferred query, so the filter runs when this is enumerated, not when FilterRows
        /// returns.
        /// </summary>
        private IEnumerable<EMPIMatchItem> _displayData;

        /// <summary>
        /// The changing callback fires before the stored value is replaced.
        /// </summary>
        public static readonly BindableProperty DataProperty = BindableProperty.Create(nameof(EMPIPatientListControl.Data), typeof(object), typeof(EMPIPatientListControl), null, propertyChanging: new BindableProperty.BindingPropertyChangingDelegate(EMPIPatientListControl.OnDataChanging));

        public bool FilterRows(object rowData)
        {
            if (rowData is IEnumerable<EMPIMatchItem> d)
            {
                IEnumerable<EMPIMatchItem> query = d;
                if (this.NameFilterEntry != null && !string.IsNullOrEmpty(this.NameFilterEntry.Text))
                {
                    // Both sides are upper-cased for a case-insensitive name match, so typing
                    // "smi" matches "Smith"; MRN is compared by its plain string form.
                    string str = this.NameFilterEntry.Text.ToUpper();
                    query = 
                        query.Where((Func<EMPIMatchItem, bool>)
                        (
                            (x) => x.Name.ToUpper().Contains(str)
                            || x.MRN.ToString().Contains(str) 
                            || x.DateOfBirth.ToString().ToUpper().Contains(str)
                        )
                    );
                }

                this._displayData = query;
                return true;
            }
            
            // Any other input, including null, leaves _displayData unchanged.
            return false;
        }

        private static void OnDataChanging(
          BindableObject bindable,
          object oldValue,
          object newValue)
        {
            ((EMPIPatientListControl)bindable).Data = newValue;
        }
    }
}
