// Stands in for Syncfusion's SfListViewHelper: the list's visual container, which carries TotalExtent.
namespace Syncfusion.ListView.XForms.Control.Helpers
{
    public static class SfListViewHelper
    {
        public static VisualContainer GetVisualContainer(SfListView listView) => listView == null ? null : new VisualContainer(listView);
    }

    public class VisualContainer
    {
        readonly SfListView listView;

        internal VisualContainer(SfListView listView) => this.listView = listView;

        public double TotalExtent => listView.TotalExtent;
    }
}
