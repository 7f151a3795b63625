namespace Pegasus.Client.Core.ViewObjects
{
    /// <summary>
    /// Holds the two performance goal values. They are fixed at construction because both
    /// properties are get-only.
    /// </summary>
    public class PerformanceTargets
    {
        #region Constructor
        /// <summary>
        /// The constructor for the class
        /// </summary>
        public PerformanceTargets(double target260, double target302)
        {
            // Both targets are assigned here only; nothing later can change them.
            Target260 = target260;
            Target302 = target302;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The performance goal targets
        /// </summary>
        public double Target260 { get; }
        public double Target302 { get; }
        #endregion
    }
}
