/*
 * WIB result whose AnalysisType is fixed to "WIBBlank", the value the collection's switches match
 * on.
 */
namespace Pegasus.Client.Core.ViewObjects
{
    public class WibBlankResult : WibAnalysisResult
    {
        #region Public Properties
        public override string AnalysisType
        {
            get { return analysisType; }
        }
        #endregion Public Properties
        private string analysisType = "WIBBlank";
    }
}
