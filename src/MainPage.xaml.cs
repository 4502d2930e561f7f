/*
 * Loads control records from an XML file and shows them in a grid and in two pie charts, one
 * grouped by namespace and one by assembly. On load, GetControls must run first, because the chart
 * and grid methods read the controls field it sets. Selecting a pie slice filters the grid to the
 * controls whose namespace or assembly equals the slice key. The series Tag decides which of the
 * two fields is matched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls.DataVisualization.Charting;

namespace SLControlsInfoV3
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Holds the full record set built by GetControls; filteredControls is the subset last
        /// bound to the grid.
        /// </summary>
        private IEnumerable<ControlInfo> controls;
        private IEnumerable<ControlInfo> filteredControls;

        public MainPage()
        {
            InitializeComponent();
        }

        private void NamespacesPie_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// This method will read the ControlDetails.xml file
        /// put the data in an ControlInfo enumerable object which will
        /// be used as data source for the datagrid and the charts.
        /// </summary>
        private void GetControls()
        {
            XDocument xdoc = XDocument.Load("Data/ControlDetails.xml");

            // The query is deferred, so elements are parsed only when it is enumerated. A missing
            // attribute, or a ControlID or flag that fails to parse, throws at that point. Each
            // enumeration builds fresh ControlInfo objects.
            controls = from c in xdoc.Root.Elements("Control")
                       select new ControlInfo() {
                           ControlID = int.Parse(c.Attribute("ControlID").Value),
                           ControlName = c.Attribute("ControlName").Value,
                           IsInCommonSilverlightControlsToolbox = bool.Parse(c.Attribute("IsInCommonSilverlightControlsToolbox").Value),
                           IsInAllSilverlightControlsToolbox = bool.Parse(c.Attribute("IsInAllSilverlightControlsToolbox").Value),
                           NamespaceName = c.Attribute("NamespaceName").Value,
                           AssemblyName = c.Attribute("AssemblyName").Value,
                           AssemblyPath = c.Attribute("AssemblyPath").Value
                       };
        }

        private void ShowControlData()
        {
            ShowControlData("", "");
        }

        private void ShowControlData(string filterby, string value)
        {
            // Filter names are lower-cased and trimmed before matching, so "AssemblyName "
            // matches; an empty or unknown name shows every control. The value comparison is exact
            // and case-sensitive.
            switch (filterby.ToLower().Trim())
            {
                case "assemblyname":
                    filteredControls = controls.Where(c => c.AssemblyName == value);
                    break;
                case "namespacename":
                    filteredControls = controls.Where(c => c.NamespaceName == value);
                    break;
                default:
                    filteredControls = controls;
                    break;
            }

            ControlDetailsGrid.ItemsSource = filteredControls;
        }

        private void PopulateNamespacesChart()
        {
            // Groups by namespace, largest first; for example, three controls in A and one in B
            // give the slices {A,3} then {B,1}.
            var namespaces = from c in controls
                    group c by c.NamespaceName into n
                    orderby n.Count() descending
                    select new KeyCount
                    {
                        Key = n.Key,
                        Count = n.Count()
                    };

            (NamespacesChart.Series[0] as PieSeries).ItemsSource = namespaces;
        }

        private void PopulateAssembliesChart()
        {
            var assemblies = from c in controls
                    group c by c.AssemblyName into a
                    orderby a.Count() descending
                    select new KeyCount
                    {
                        Key = a.Key,
                        Count = a.Count()
                    };

            (AssembliesChart.Series[0] as PieSeries).ItemsSource = assemblies;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // This call must come first: the following three calls read the controls field it
            // assigns, which is null until then.
            GetControls();
            PopulateNamespacesChart();
            PopulateAssembliesChart();
            ShowControlData();
        }

        private void Pie_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PieSeries p = (PieSeries)sender;
            KeyCount k = (KeyCount)e.AddedItems[0];

            // The series Tag names the field to filter on, and the clicked slice's key is the
            // value to match.
            ShowControlData(p.Tag.ToString(), k.Key);
        }
    }
}
