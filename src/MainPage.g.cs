// Written by hand in the form that Silverlight's build generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;

namespace SLControlsInfoV3
{
    public partial class MainPage : UserControl
    {
        internal Grid LayoutRoot;
        internal TextBlock TitleTextBlock;
        internal TextBlock InstructionsTextBlock;
        internal Chart NamespacesChart;
        internal Chart AssembliesChart;
        internal DataGrid ControlDetailsGrid;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SLControlsInfoV3;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.TitleTextBlock = (TextBlock)this.FindName("TitleTextBlock");
            this.InstructionsTextBlock = (TextBlock)this.FindName("InstructionsTextBlock");
            this.NamespacesChart = (Chart)this.FindName("NamespacesChart");
            this.AssembliesChart = (Chart)this.FindName("AssembliesChart");
            this.ControlDetailsGrid = (DataGrid)this.FindName("ControlDetailsGrid");
        }
    }
}
