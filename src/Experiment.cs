/*
 * Plain data record describing an experiment: identity, owner, instrument serial number, tags,
 * application type and subtype, start, end and measurement times, measurement count, and
 * selection, standards and enabled flags. No property raises change notifications.
 */
using System;
using System.Collections.ObjectModel;


namespace Pegasus.Client.Core.ViewObjects
{
    public class Experiment
    {
        /// <summary>
        /// Tags starts as an empty collection; the DateTime properties hold DateTime.MinValue until
        /// assigned.
        /// </summary>
        public Experiment()
        {
            Tags = new ObservableCollection<string>();
        }
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
        public string SerialNumber { get; set; }

        public ObservableCollection<string> Tags { get; set; }

        public string ApplicationType { get; set; }
        public string ApplicationSubType { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime FirstMeasurementTime { get; set; }
        public DateTime LastMeasurementTime { get; set; }
        public int MeasurementCount { get; set; }
        public bool IsSelected { get; set; }
        public bool HasStandards { get; set; }
        public bool IsEnabled { get; set; }
    }
}
