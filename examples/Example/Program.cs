/*
 * Builds a one-window WPF host around an obreRixRadGrid that shows three Row items in five
 * columns: four bound to the Row properties and a GoDetailsColumn bound to Name. The grid's
 * RowSelected and GoDetailsClick handlers put the chosen row's Name into the window title. The
 * grid becomes the Content of an ApplicationContainer. Loader.InitializejBinding is then called,
 * the object returned by container.InitializeSupport becomes the window's content, and
 * Application.Run shows the window.
 */
using System;
using System.Windows;
using System.Windows.Data;
using solbeBex.Client.Presentation.ApplicationContainer;
using solbeBex.Client.Presentation.BaseControl.Selection;
using solbeBex.Client.Presentation.TelerikSupport.Controls;
using solbeBex.Client.Presentation.Wpf.TelerikSupport;
using solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection;
using solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns;
using Telerik.Windows.Controls;

namespace Example
{
    /// <summary>
    /// The columns reach these properties by name through Binding paths, so renaming a property
    /// needs the matching Binding string changed too, or that column shows nothing.
    /// </summary>
    public class Row
    {
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
        public double Share { get; set; }
    }

    /// <summary>
    /// A host application: a container with one grid, wrapped by the library's busy indicator.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF needs a single-threaded apartment, and without this attribute creating the WPF
        /// objects below on this thread throws.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var application = new Application();
            var window = new Window { Title = "Example", Width = 800, Height = 300 };

            var grid = new obreRixRadGrid { SelectionMode = GridSelectionMode.Single, IsGoDetailsVisible = true };
            grid.Columns.Add(new GridViewDataColumn { DataMemberBinding = new Binding("Name"), FilteringControl = new jStringFilteringControl() });
            grid.Columns.Add(new obreRixDateColumn { DataMemberBinding = new Binding("Date"), FilteringControl = new jDateFilteringControl() });
            grid.Columns.Add(new obreRixMoneyColumn { DataMemberBinding = new Binding("Amount") });
            grid.Columns.Add(new obreRixPercColumn { DataMemberBinding = new Binding("Share") });
            grid.Columns.Add(new GoDetailsColumn { DataMemberBinding = new Binding("Name") });
            grid.ItemsSource = new[]
                {
                    new Row { Name = "Meier", Date = new DateTime(2026, 12, 1), Amount = 1200m, Share = 0.25 },
                    new Row { Name = "Schulz", Date = new DateTime(2026, 12, 5), Amount = 80.5m, Share = 0.5 },
                    new Row { Name = "Huber", Date = new DateTime(2026, 12, 5, 14, 30, 0), Amount = 42m, Share = 0.1 }
                };
            // RowObject is typed object. The cast holds because every item in ItemsSource is a
            // Row, and an item of another type would throw InvalidCastException here and in the
            // handler below.
            grid.RowSelected += (sender, e) => window.Title = "Selected: " + ((Row)e.RowObject).Name;
            grid.GoDetailsClick += (sender, e) => window.Title = "Details: " + ((Row)e.RowObject).Name;

            var container = new ApplicationContainer { Content = grid };
            Loader.InitializejBinding();
            window.Content = container.InitializeSupport();
            application.Run(window);
        }
    }
}
