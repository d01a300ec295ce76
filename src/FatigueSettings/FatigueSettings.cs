/*
 * Declares the fixed option sets for fatigue analysis settings as plain enums, plus a list of
 * stress components. No member has an explicit value, so each takes its zero-based position. For
 * example, Gerber is 3 and S_CRITICAL_PLANE_TYPE is 11. Inserting or reordering members therefore
 * changes the numeric value of every member after it.
 */
#pragma warning disable CS1591

namespace Melmedex.Asm.Post.Interop.FatigueSettings
{
    public enum AnalysisType
    {
        StressLife,
        StrainLife
    }
    public enum LoadingType
    {
        FullyReversed,
        Zero,
        Ratio
    }
    public enum MeanStressTheory
    {
        None,
        Goodman,
        Soderberg,
        Gerber
    }
    public enum ENMeanStressTheory
    {
        NoneEN,
        Morrow,
        SWT
    }
    public enum DefineBy
    {
        ultStrength,
        SNCurve,
        Material
    }
    public enum FatigueUnitType
    {
        Cycles,
        Blocks,
        Seconds,
        Minutes,
        Hours,
        Days,
        Months
    }
    public enum InterpolationType
    {
        LogLog,
        SemiLog,
        Linear
    }
    public enum SNCurveDataSource
    {
        UseSNCurve,
        UseUltimateStrength
    }
    public enum CycleCounting
    {
        NoCounting,
        /// <summary>
        /// The trailing comma is allowed by C# and adds no member, so NoCounting is 0 and
        /// PeakCounting is 1.
        /// </summary>
        PeakCounting,
    }
    public enum MultiAxisType
    {
        S_X_TYPE,
        S_Y_TYPE,
        S_Z_TYPE,
        S_XY_TYPE,
        S_YZ_TYPE,
        S_XZ_TYPE,
        S_VON_MISES_TYPE,
        S_SIGNED_VON_MISES_TYPE,
        S_MAX_SHEAR_TYPE,
        S_MAX_PRINCIPAL_TYPE,
        S_ABS_MAX_PRINCIPAL_TYPE,
        S_CRITICAL_PLANE_TYPE
    }

}
