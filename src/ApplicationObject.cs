/*
 * Plain data holders for a named application and its sub-applications, each sub-application
 * carrying a name, icon, description, type name and enabled flag; none raise change notifications.
 */
using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    public class ApplicationObject
    {
        public List<SubApplicationObject> SubApplications { get; set; }
        public string Name { get; set; }
    }

    public class SubApplicationObject
    {
        public string Name { get; set; }
        public System.Windows.Media.Imaging.BitmapImage AppIcon { get; set; }
        public string Description { get; set; }
        public string TypeName { get; set; }
        /// <summary>
        /// A sub-application starts enabled unless set otherwise.
        /// </summary>
        public bool IsEnabled { get; set; } = true;
    }
}
