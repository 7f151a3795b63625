namespace Pegasus.Common.Constants
{
    /// <summary>
    /// Concentration units of a protein result.
    /// </summary>
    public enum ProteinUnitsEnum
    {
    }

    /// <summary>
    /// Concentration units of a nucleic acid result.
    /// </summary>
    public enum NucleicAcidUnitsEnum
    {
    }

    /// <summary>
    /// Kinds of protein type; a type made by the user is Custom.
    /// </summary>
    public enum ProteinTypeEnum
    {
        Custom,
    }

    /// <summary>
    /// Kinds of micro array type; a type made by the user is Custom.
    /// </summary>
    public enum MicroArrayTypeEnum
    {
        Custom,
    }
}
