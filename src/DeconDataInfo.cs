/*
 * Carries deconvolution output for a measurement. It holds a pure-component result with its
 * concentration, ratios, confidence level and spectrum, plus a list of impurities, each with its
 * own name, concentration, confidence text and spectrum.
 */
using DataVectorInterfaces;
using Prism.Mvvm;
using System.Collections.Generic;


namespace Pegasus.Client.Core.ViewObjects
{
    public class DeconDataInfo : BindableBase
    {
        #region Constuctors
        /// <summary>
        /// PurityConfidenceLevel starts at -1 rather than 0. Impurities is created here because its
        /// setter is private, so outside code can only add to this one list.
        /// </summary>
        public DeconDataInfo()
        {
            Impurities = new List<DeconImpurity>();
            PurityConfidenceLevel = -1;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Only PureAvrConc raises a change notification; every other property of both classes is a
        /// plain auto-property.
        /// </summary>
        public double PureAvrConc

        {
            get { return _pureAvrConc; }

            set { SetProperty(ref _pureAvrConc, value); }
        }

        public string PureAvrConcErrorText
        {
            get;
            set;
        }

        public double PureAvrA260280
        {
            get;
            set;
        }

        public double PureAvrA260230
        {
            get;
            set;
        }

        public double PurityConfidenceLevel
        {
            get;
            set;
        }

        public IDataVector PureSpectrum
        {
            get;
            set;
        }

        public List<DeconImpurity> Impurities
        {
            get;
            private set;
        }

        #endregion

        #region Private Variables
        private double _pureAvrConc;

        #endregion

    }




    public class DeconImpurity
    {
        public string ImpurityComponentName
        {
            get;
            set;
        }

        public double ImpurityConcentration
        {
            get;
            set;
        }

        public string ImpurityConfidenceLevel
        {
            get;
            set;
        }

        public IDataVector ImpuritySpectrum
        {
            get;
            set;
        }
    }
}
