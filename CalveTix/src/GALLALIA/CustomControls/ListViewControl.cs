/*
 * Computes a height for the list from its content each time ItemsSource changes and stores it in
 * the public ListViewHeight field. The first item is bound to a cell from ItemTemplate to measure
 * one row. That row height is multiplied by the item count, so every row is treated as the same
 * height. The heights of the Header and Footer are then added.
 */
namespace CalveTix.GALLALIA.CustomControls
{
    #region Using Directives

    using System.Collections;
    using System.ComponentModel;
    using System.Linq;
    using Syncfusion.DataSource.Extensions;
    using Xamarin.Forms;

    #endregion Using Directives

    public class ListViewControl : ListView
    {
        #region Public Constructors

        public double ListViewHeight;

        public ListViewControl()
        {
            this.PropertyChanged += ListViewItemSourceChanged;
        }

        #endregion Public Constructors

        #region Private Methods

        private static void ListViewItemSourceChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Only an ItemsSource change triggers a recompute, so changing Header, Footer or
            // ItemTemplate later leaves ListViewHeight as it was.
            if (eventArgs.PropertyName != ItemsSourceProperty.PropertyName)
            {
                return;
            }

            ((ListViewControl)sender).SetListViewHeight();
        }

        private void SetListViewHeight()
        {
            if (this.ItemsSource == null)
            {
                // With no source the height is just header plus footer.
                this.ListViewHeight = this.ReturnHeight(0);
            }
            else
            {
                IEnumerable itemsSource = this.ItemsSource;
                object[] items = itemsSource.ToList<object>().ToArray();

                // Example: three items, a row of 45 and a 50-high header give 45 * 3 + 50 = 185.
                this.ListViewHeight = this.ReturnHeight(this.MeasureRowHeight(items.FirstOrDefault()) * items.Length);
            }
        }

        private int MeasureRowHeight(object item)
        {
            // Cell height to be calculated based on the updated data
            if (item == null)
            {
                return 0;
            }

            // This needs ItemTemplate to be set and to produce a Cell whenever the source has
            // items.
            Cell cell = (Cell)this.ItemTemplate.CreateContent();
            cell.BindingContext = item;
            double constraintWidth = cell.RenderHeight;

            // Get the reminder
            double reminder = constraintWidth % 1;

            // If reminder greater than 0, decrement it from constraintWidth and add with 1
            if (reminder > 0)
            {
                // Rounds a fractional height up, so 44.3 becomes 45, while 44.0 stays 44.
                constraintWidth = constraintWidth - reminder + 1;
            }

            return (int)constraintWidth;
        }

        private double ReturnHeight(double height)
        {
            // A header or footer adds its current Height only when it is a VisualElement.
            if (this.Header is VisualElement visualElement)
            {
                height += visualElement.Height;
            }

            if (this.Footer is VisualElement visualFooterElement)
            {
                height += visualFooterElement.Height;
            }

            return height;
        }

        #endregion Private Methods
    }
}
