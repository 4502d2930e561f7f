using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using Xunit;

namespace SLControlsInfoV3.Tests
{
    // One class, so that the tests run one at a time: they share the working directory.
    public class MainPageTests
    {
        static MainPage Start()
        {
            App app = new App();
            app.Start();
            return (MainPage)app.RootVisual;
        }

        static PieSeries Pie(MainPage page, string chartName)
        {
            return (PieSeries)((Chart)page.FindName(chartName)).Series[0];
        }

        static string Slices(MainPage page, string chartName)
        {
            return string.Join(",", Pie(page, chartName).ItemsSource.Cast<KeyCount>().Select(k => k.Key + " " + k.Count));
        }

        static string Rows(MainPage page)
        {
            return string.Join(",", ((DataGrid)page.FindName("ControlDetailsGrid")).ItemsSource.Cast<ControlInfo>().Select(c => c.ControlName));
        }

        static void Click(MainPage page, string chartName, string key)
        {
            PieSeries pie = Pie(page, chartName);
            // Single throws if no slice, or more than one, has the key, so a misspelt key fails
            // the test here rather than clicking nothing.
            pie.SelectedItem = pie.ItemsSource.Cast<KeyCount>().Single(k => k.Key == key);
        }

        [Fact]
        public void StartedPageShowsTheCatalogueAndItsCountsLargestFirst()
        {
            MainPage page = Start();

            Assert.Equal("Button,ScrollBar,Popup,Calendar,DatePicker,Chart", Rows(page));
            Assert.Equal("System.Windows.Controls 3,System.Windows.Controls.Primitives 2,System.Windows.Controls.DataVisualization.Charting 1", Slices(page, "NamespacesChart"));
            Assert.Equal("System.Windows 3,System.Windows.Controls 2,System.Windows.Controls.DataVisualization.Toolkit 1", Slices(page, "AssembliesChart"));
        }

        [Fact]
        public void ClickedSliceFiltersTheGrid()
        {
            MainPage page = Start();

            Click(page, "NamespacesChart", "System.Windows.Controls.Primitives");
            Assert.Equal("ScrollBar,Popup", Rows(page));
            // A click on the other chart replaces the filter rather than narrowing it: Calendar
            // and DatePicker are not among ScrollBar and Popup.
            Click(page, "AssembliesChart", "System.Windows.Controls");
            Assert.Equal("Calendar,DatePicker", Rows(page));
        }

        [Fact]
        public void MalformedCatalogueIsReportedToTheHostingPage()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(folder + "/Data");
            // ControlID holds quoted text, which int.Parse rejects with a FormatException.
            File.WriteAllText(folder + "/Data/ControlDetails.xml", "<Controls><Control ControlID='\"2\"' /></Controls>");
            string current = Directory.GetCurrentDirectory();
            TextWriter error = Console.Error;
            StringWriter script = new StringWriter();
            // The working directory and standard error are process-wide, so both are restored in
            // finally even if Start throws.
            Directory.SetCurrentDirectory(folder);
            Console.SetError(script);
            try
            {
                Start();
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
                Console.SetError(error);
            }

            // The expected text comes from int.Parse itself, with its double quotes turned to
            // single ones before it is looked for in the script.
            string message = Assert.Throws<FormatException>(() => int.Parse("\"2\"")).Message;
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application ", script.ToString());
            Assert.Contains(message.Replace('"', '\''), script.ToString());
        }
    }
}
