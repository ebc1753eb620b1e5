// Stands in for Syncfusion's SfListView: the items of ItemsSource laid out by ItemTemplate in a StackLayout; a tap selects an item.
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum AutoFitMode { None, Height, DynamicHeight }

    public class ListViewLoadedEventArgs : EventArgs
    {
    }

    public class ItemAppearingEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
    }

    public class ItemDisappearingEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public IList<object> AddedItems { get; internal set; }
        public IList<object> RemovedItems { get; internal set; }
    }

    public class SfListView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView), null,
                propertyChanged: (b, o, n) => BindableLayout.SetItemsSource(((SfListView)b).items, (IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), null,
                propertyChanged: (b, o, n) => BindableLayout.SetItemTemplate(((SfListView)b).items, (DataTemplate)n));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay);

        /// <summary>
        /// ItemSize sets no row height here, unlike Syncfusion's list; rows take their template's
        /// own size, and ItemSize only feeds TotalExtent.
        /// </summary>
        public static readonly BindableProperty ItemSizeProperty =
            BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(SfListView), 40d);

        /// <summary>
        /// Only stored; it changes no layout in this stub.
        /// </summary>
        public static readonly BindableProperty AutoFitModeProperty =
            BindableProperty.Create(nameof(AutoFitMode), typeof(AutoFitMode), typeof(SfListView), AutoFitMode.None);

        /// <summary>
        /// Every row is built at once in a plain StackLayout, so ItemAppearing fires for each item
        /// as it is added, not as it scrolls into view as in Syncfusion's virtualizing list.
        /// </summary>
        readonly StackLayout items = new StackLayout { Spacing = 0 };
        bool loaded;

        public SfListView()
        {
            items.ChildAdded += OnItemAdded;
            items.ChildRemoved += (s, e) => ItemDisappearing?.Invoke(this, new ItemDisappearingEventArgs { ItemData = e.Element.BindingContext });
            Content = new ScrollView { Content = items };
        }

        public event EventHandler<ListViewLoadedEventArgs> Loaded;
        public event EventHandler<ItemAppearingEventArgs> ItemAppearing;
        public event EventHandler<ItemDisappearingEventArgs> ItemDisappearing;
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public double ItemSize
        {
            get => (double)GetValue(ItemSizeProperty);
            set => SetValue(ItemSizeProperty, value);
        }

        public AutoFitMode AutoFitMode
        {
            get => (AutoFitMode)GetValue(AutoFitModeProperty);
            set => SetValue(AutoFitModeProperty, value);
        }

        // The height of all rows, one ItemSize each.
        internal double TotalExtent => items.Children.Count * ItemSize;

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent != null && !loaded)
            {
                loaded = true;
                Loaded?.Invoke(this, new ListViewLoadedEventArgs());
            }
        }

        void OnItemAdded(object sender, ElementEventArgs e)
        {
            var view = (View)e.Element;
            view.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Select(view.BindingContext)) });
            ItemAppearing?.Invoke(this, new ItemAppearingEventArgs { ItemData = view.BindingContext });
        }

        void Select(object item)
        {
            var previous = SelectedItem;
            if (Equals(previous, item))
                return;
            SelectedItem = item;
            SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs
            {
                AddedItems = new List<object> { item },
                RemovedItems = previous == null ? new List<object>() : new List<object> { previous },
            });
        }
    }
}
