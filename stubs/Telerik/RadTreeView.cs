// Stand-in for Telerik UI for WPF: a tree view with a list of selected items.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public enum OptionListType
    {
        CheckList,
        OptionList
    }

    /// <summary>
    /// Shows the items of ItemsSource; a clicked item becomes the one item of SelectedItems.
    /// </summary>
    public class RadTreeView : TreeView
    {
        public RadTreeView()
        {
            SelectedItems = new ObservableCollection<object>();
            SelectedItems.CollectionChanged += OnSelectedItemsChanged;
            SelectedItemChanged += OnSelectedItemChanged;
        }

        public ObservableCollection<object> SelectedItems { get; private set; }
        /// <summary>
        /// Stored but never read, so no check boxes or radio buttons show, unlike Telerik, where
        /// this turns them on.
        /// </summary>
        public bool IsOptionElementsEnabled { get; set; }
        public OptionListType ItemsOptionListType { get; set; }
        public bool IsTriStateMode { get; set; }

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Raised with the double-clicked item's element as the original source.
        /// </summary>
        public event EventHandler<RadRoutedEventArgs> ItemDoubleClick;

        private void OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Clearing first keeps at most one item selected; Telerik can hold several when
            // multiple selection is on.
            SelectedItems.Clear();
            if (e.NewValue != null) SelectedItems.Add(e.NewValue);
        }

        private void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, new SelectionChangedEventArgs(Selector.SelectionChangedEvent,
                                                            e.OldItems ?? new object[0], e.NewItems ?? new object[0]));
            }
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var item = ContainerFromElement(null, (DependencyObject)e.OriginalSource) as TreeViewItem;
            var handler = ItemDoubleClick;
            if (item != null && handler != null) handler(this, new RadRoutedEventArgs(e.RoutedEvent, item));
        }
    }
}
