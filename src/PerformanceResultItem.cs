using System.Collections.Generic;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// The class that represents the performance result item
    /// </summary>
    public class PerformanceResultItem
    {
        #region Properties

        /// <summary>
        /// The name of the result item
        /// </summary>
        public string ResultName { get; set; }

        /// <summary>
        /// The values that make up the result
        /// </summary>
        public IList<string> Values { get; set; }

        #endregion

    }
}
