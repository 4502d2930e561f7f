// Does the Silverlight plug-in's part: starts App and prints the page. Each pair of arguments,
// a chart's x:Name and a key, then clicks that slice and prints the grid again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;

namespace SLControlsInfoV3
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The output folder is the package's root, where Data/ControlDetails.xml lies.
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            // App's constructor also registers it as the application that Raise reports unhandled
            // exceptions to; the page is read from RootVisual only after Start has raised Startup.
            App app = new App();
            app.Start();
            MainPage page = (MainPage)app.RootVisual;

            // FindName looks in the x:Name table that LoadComponent filled; an unknown name gives
            // null, and reading Text then throws.
            Console.WriteLine(((TextBlock)page.FindName("TitleTextBlock")).Text);
            Console.WriteLine(((TextBlock)page.FindName("InstructionsTextBlock")).Text);
            foreach (string chartName in new string[] { "NamespacesChart", "AssembliesChart" })
            {
                Chart chart = (Chart)page.FindName(chartName);
                Console.WriteLine();
                Console.WriteLine(chart.Title);
                foreach (KeyCount slice in Slices(chart))
                {
                    Console.WriteLine("  " + slice.Key + ": " + slice.Count);
                }
            }
            ShowGrid(page);

            // Arguments go in pairs: with three, i = 0 runs and i = 2 stops as 3 < 3 fails, so an
            // unpaired last one is ignored.
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                Chart chart = (Chart)page.FindName(args[i]);
                // Keys match by exact, case-sensitive equality; the first match is clicked.
                KeyCount slice = Slices(chart).FirstOrDefault(s => s.Key == args[i + 1]);
                Console.WriteLine();
                if (slice == null)
                {
                    Console.WriteLine("No slice of " + args[i] + " has the key " + args[i + 1] + ": nothing is clicked.");
                }
                else
                {
                    Console.WriteLine("Clicked " + args[i + 1] + " on " + args[i] + ".");
                    ((PieSeries)chart.Series[0]).SelectedItem = slice;
                    ShowGrid(page);
                }
            }
        }

        static IEnumerable<KeyCount> Slices(Chart chart)
        {
            // Only the first series is read; one with no ItemsSource gives no slices, so its chart
            // prints only its title.
            return (((PieSeries)chart.Series[0]).ItemsSource ?? new KeyCount[0]).Cast<KeyCount>();
        }

        static void ShowGrid(MainPage page)
        {
            PropertyInfo[] columns = typeof(ControlInfo).GetProperties();
            Console.WriteLine();
            Console.WriteLine(string.Join(" | ", columns.Select(c => c.Name)));
            // A grid with no ItemsSource prints only the header; each row is read through
            // ControlInfo's properties.
            foreach (object row in ((DataGrid)page.FindName("ControlDetailsGrid")).ItemsSource ?? new object[0])
            {
                Console.WriteLine(string.Join(" | ", columns.Select(c => c.GetValue(row))));
            }
        }
    }
}
