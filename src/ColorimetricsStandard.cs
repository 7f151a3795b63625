using System;
using Prism.Mvvm;

namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Class that encapsulates the Colorimetrics standards
    /// </summary>
    public class ColorimetricsStandard : BindableBase
    {
        #region Public Properties
        /// <summary>
        /// Backing fields for the notifying properties. ExperimentId is a plain auto-property and
        /// raises no notification.
        /// </summary>
        private string _experimentName;
        private int _standardNum;
        private int _replicateNum;
        private string _curveType;

        /// <summary>
        /// The id of the experiment
        /// </summary>
        public Guid ExperimentId { get; set; }

        /// <summary>
        /// The name of the experiment
        /// </summary>
        public string ExperimentName
        {
            get { return _experimentName; }
            set { SetProperty(ref _experimentName, value); }
        }

        /// <summary>
        /// The standard number associated with the result
        /// </summary>
        public int StandardNum
        {
            get { return _standardNum; }
            set { SetProperty(ref _standardNum, value); }
        }

        /// <summary>
        /// The replicate number associated with the result
        /// </summary>
        public int ReplicateNum
        {
            get { return _replicateNum; }
            set { SetProperty(ref _replicateNum, value); }
        }

        /// <summary>
        /// The type of the curve
        /// </summary>
        public string CurveType
        {
            get { return _curveType; }
            set { SetProperty(ref _curveType, value); }
        }

        #endregion
    }
}
