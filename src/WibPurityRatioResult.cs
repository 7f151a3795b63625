/*
 * WIB result whose AnalysisType is fixed to "PurityRatio"; its ComponentName then selects the
 * A260A230 or A260A280 help.
 */
namespace Pegasus.Client.Core.ViewObjects
{
    public class WibPurityRatioResult : WibAnalysisResult
    {
        #region Public Properties
        public override string AnalysisType
        {
            get { return analysisType; }
        }
        #endregion Public Properties
        private string analysisType = "PurityRatio";
    }
}
