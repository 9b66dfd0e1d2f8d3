// Stand-in for Telerik UI for WPF: the grid's cells and the filtering control contract.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>
    /// A cell of the grid; its DataContext is the row. A double click raises CellDoubleClickEvent.
    /// </summary>
    public class GridViewCellBase : ContentControl
    {
        public static readonly RoutedEvent CellDoubleClickEvent = EventManager.RegisterRoutedEvent(
            "CellDoubleClick", RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(GridViewCellBase));

        static GridViewCellBase()
        {
            // A border draws the Background, which shows the selection and takes clicks.
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridViewCellBase), new FrameworkPropertyMetadata(typeof(GridViewCellBase)));
            TemplateProperty.OverrideMetadata(typeof(GridViewCellBase),
                                              new FrameworkPropertyMetadata(new ControlTemplate(typeof(GridViewCellBase)) { VisualTree = border }));
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            RaiseEvent(new RadRoutedEventArgs(CellDoubleClickEvent, this));
        }
    }

    public class GridViewCell : GridViewCellBase
    {
    }

    /// <summary>
    /// A control shown in a column's header that filters the grid.
    /// </summary>
    public interface IFilteringControl
    {
        void Prepare(GridViewBoundColumnBase column);

        bool IsActive { get; set; }
    }
}
