using DataVectorInterfaces;
using NServiceKit.Text;

namespace DataVectorInterfaces
{
    /// <summary>
    /// A spectrum: its x values (wavelengths) and y values (absorbances), index by index.
    /// </summary>
    public interface IDataVector
    {
        double[] X { get; }

        double[] Y { get; }
    }

    /// <summary>
    /// A spectrum as the analysis engine serializes it, e.g. {X:[230,260],Y:[0.51,1.02]}.
    /// </summary>
    public class DataVector : IDataVector
    {
        public double[] X { get; set; }

        public double[] Y { get; set; }
    }
}

namespace Pegasus.Common.Utilities
{
    public static class DataVectorExtensions
    {
        /// <summary>
        /// Reads a spectrum from the text that the analysis engine puts in Spectra.
        /// </summary>
        public static IDataVector DeserializeDVFromString(this string text)
        {
            return TypeSerializer.DeserializeFromString<DataVector>(text);
        }
    }
}
