/*
 * Holds descriptive data about one control as a plain mutable record. It has seven properties,
 * each reading and writing its own private field with no validation or change notification, so
 * values stay at their defaults (0, null, false) until set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SLControlsInfoV3
{
    /// <summary>
    /// No constructor is declared, so instances start empty and are filled through the setters;
    /// nothing here checks that the ID is unique or that the strings are non-null.
    /// </summary>
    public class ControlInfo
    {
        int controlID;
        public int ControlID 
        {
            get { return controlID; }
            set { controlID = value; }
        }

        string controlName;
        public string ControlName
        {
            get { return controlName; }
            set { controlName = value; }
        }

        bool isInCommonSilverlightControlsToolbox;
        public bool IsInCommonSilverlightControlsToolbox
        {
            get { return isInCommonSilverlightControlsToolbox; }
            set { isInCommonSilverlightControlsToolbox = value; }
        }

        /// <summary>
        /// The two toolbox flags are separate fields, and the class does not keep either consistent
        /// with the other.
        /// </summary>
        bool isInAllSilverlightControlsToolbox;
        public bool IsInAllSilverlightControlsToolbox
        {
            get { return isInAllSilverlightControlsToolbox; }
            set { isInAllSilverlightControlsToolbox = value; }
        }

        string namespaceName;
        public string NamespaceName
        {
            get { return namespaceName; }
            set { namespaceName = value; }
        }

        string assemblyName;
        public string AssemblyName
        {
            get { return assemblyName; }
            set { assemblyName = value; }
        }

        string assemblyPath;
        public string AssemblyPath
        {
            get { return assemblyPath; }
            set { assemblyPath = value; }
        }
    }
}
