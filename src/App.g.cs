// Written by hand in the form that Silverlight's build generates from App.xaml.
using System;
using System.Windows;

namespace SLControlsInfoV3
{
    public partial class App : Application
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SLControlsInfoV3;component/App.xaml", UriKind.Relative));
        }
    }
}
