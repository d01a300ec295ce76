/*
 * Defines the data shapes that cross between managed and native code for result post-processing,
 * and a COM binding for tessellation work. Plain structs and enums carry evaluation points, result
 * definitions, shape statistics and error codes. IMelmedexPostTessellation is an IUnknown
 * interface whose methods take a uint refId, expression or file strings as BSTRs, and body lists
 * as IListCpp pointers. Most of its methods return an AnalyticResultCode and fill out-structs.
 * MelmedexPostTessellation derives from the ComImport class and registers a static creation
 * callback, so constructing it with new obtains its native object through
 * MiniCom.AnsCoCreateInstance instead of a registry lookup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ans.ComponentSystem;
using Ans.ComponentSystem.Interop;

#pragma warning disable CS1591

namespace Melmedex.Asm.Post.Interop
{
    /// <summary>
    /// C# structs default to sequential layout, so these six fields keep declaration order when
    /// marshalled: three uints followed by three doubles.
    /// </summary>
    public struct LocationInfo
    {
        public uint LocationId;
        public uint LocationType;
        public uint BodyId;
        public double LocationX;
        public double LocationY;
        public double LocationZ;
    };
    public enum PsdType
    {
        Displacement,
        Velocity,
        Acceleration,
        GAcceleration,
        Stress,
        Strain
    }
    /// <summary>
    /// Values are pinned explicitly to 0, 1 and 2, so the numbers stay fixed even if members are
    /// reordered. ResultDefinitionData carries this enum as its resultDataStyle field.
    /// </summary>
    public enum ResultDataStyle 
    {
        Scalar = 0,
        Vector = 1,
        Tensor = 2
    }

    /// <summary>
    /// Groups a result set number with a scale factor and a repetition count. Both of the latter
    /// are doubles, so fractional repetitions are representable.
    /// </summary>
    public struct CycleCountingData
    {
        public int set;
        public double scaleFactor;
        public double repetition;
    };

    /// <summary>
    /// Set is 0 and Time is 1. The enum travels beside an int set and a double time in
    /// EvaluationPointData, ResultDefinitionData and createIsoSurfaceRegion, so both values are
    /// always carried whichever one is chosen.
    /// </summary>
    public enum SetOrTime
    {
        Set,
        Time
    }
    public struct EvaluationPointData
    {
        public SetOrTime setOrTime;
        public int set;
        public double time;
    };

    /// <summary>
    /// Twelve doubles in declaration order: one membrane value, then inside, center and outside
    /// values for each stress category. Bending has only inside and outside, which is why it is the
    /// one group without a center entry.
    /// </summary>
    public struct LinearizedParams
    {
        public double MembraneStress;
        public double BendingStressInside;
        public double BendingStressOutside;
        public double MembranePlusBendingStressInside;
        public double MembranePlusBendingStressCenter;
        public double MembranePlusBendingStressOutside;
        public double PeakStressInside;
        public double PeakStressCenter;
        public double PeakStressOutside;
        public double TotalStressInside;
        public double TotalStressCenter;
        public double TotalStressOutside;
    };

    /// <summary>
    /// Filled by evaluateShape as an out parameter. Each quantity comes as an original/reduced or
    /// min/max pair.
    /// </summary>
    public struct ShapeOutData
    {
        public double minDensity;
        public double maxDensity;
        public double originalMass;
        public double reducedMass;
        public double originalVolume;
        public double reducedVolume;
    };

    /// <summary>
    /// One element of the array returned by exportShapeToStl, tagged with a BodyId. Facet sizes are
    /// split into unprotected and protected groups, each with a min, max and average.
    /// </summary>
    public struct ShapeExportInfo
    {
        public uint BodyId;
        public double MinUnprotectedFacetSize;
        public double MaxUnprotectedFacetSize;
        public double AvgUnprotectedFacetSize;
        public double MinProtectedFacetSize;
        public double MaxProtectedFacetSize;
        public double AvgProtectedFacetSize;
        public double BBoxDiagonal;
    };

    /// <summary>
    /// Passed by value into exportShapeToStl alongside its separateProtected flag.
    /// </summary>
    public struct ShapeProtectedParams
    {
        public double MaxUnprotectedDensity;
        public double MinProtectedDensity;
    };

    /// <summary>
    /// Members take implicit values starting at 0 in listed order, so kFailedToCreateResults is 0
    /// and kNoResultData is 20. kUnknownError is not last, which means new codes must be appended
    /// to keep existing numbers stable.
    /// </summary>
    public enum PostError
    {
        kFailedToCreateResults,
        kFailedToEvaluateResults,
        kParseError,
        kResultNotAvailable,
        kNoVariablesAreDefined,
        kArgumentOutOfRange,
        kDivisionByZero,
        kInfiniteOrNaN,
        kInvalidArgument,
        kArgDiffDimension,
        kResultNotOnFile,
        kCantOpenResultFile,
        kLinearizeFailedFromDiscontinuities,
        kResultTimeOutOfBounds,
        kLinearizeFailedDegeneratePath,
        kPossibleScopingError,
        kResultSetOutOfBounds,
        kCoincidentContactElements,
        kUnknownError,
        kNoNodesOnConstructionGeometry,
        kNoResultData
    }
}

namespace Melmedex.Asm.Post.Interop.Graphics
{
    /// <summary>
    /// Implicit values run from 0 for FunctionMethod_None to 5 for FunctionMethod_TensorPrincipals.
    /// ResultDefinitionData stores one of them in functionMethod.
    /// </summary>
    public enum FunctionMethod
    {
        FunctionMethod_None,
        FunctionMethod_Sum,
        FunctionMethod_Average,
        FunctionMethod_Maximum,
        FunctionMethod_Minimum,
        FunctionMethod_TensorPrincipals,
    }

    /// <summary>
    /// Implicit values run 0 to 2 in the order shown. ResultDefinitionData pairs this setting with
    /// a full GR_CoordinateSystem in csys.
    /// </summary>
    public enum GR_CoordinateSystemSetting
    {
        // Display the results in the global coordinate system (default).
        GR_Result_CSys_Global,
        // Display the results in a user-defined local coordinate system.
        GR_Result_CSys_Local,
        // Display the results in the solution's coordinate system.
        GR_Result_CSys_Solution
    };

    /// <summary>
    /// An int type tag followed by twelve doubles. Because the struct is embedded by value in
    /// ResultDefinitionData, any change to its fields also changes that struct's native layout.
    /// </summary>
    public struct GR_CoordinateSystem
    {
        public int _type;
        /// <summary>
        /// The doubles come in order: origin, x axis, y axis, z axis, each as X, Y, Z. So _origin_X
        /// is the first double and _zAxis_Z the twelfth.
        /// </summary>
        public double _origin_X, _origin_Y,
             _origin_Z, _xAxis_X, _xAxis_Y,
             _xAxis_Z, _yAxis_X, _yAxis_Y,
             _yAxis_Z, _zAxis_X, _zAxis_Y,
            _zAxis_Z;
    };

    public enum ScopeType
    {
        ScopeType_Normal,
        ScopeType_SPH,
        ScopeType_Eulerian,
        ScopeType_ConstructionGeometry,
        ScopeType_Engineering,
        ScopeType_Beam,
        ScopeType_Shell
    }

    /// <summary>
    /// A scope kind plus three int ids. Elements of this shape are what a ResultDefinitionData
    /// scoping list is named for, though the list itself is an untyped IListCpp.
    /// </summary>
    public struct ScopingRefData
    {
        public ScopeType _Type;
        public int _ReferenceId;
        public int _BodyId;
        public int _ExpansionId;
    }

    /// <summary>
    /// The layout and marshalling attributes define the native shape of a result request. Strings
    /// go as BSTRs, the bool as a single byte, lists as COM interface pointers, and the coordinate
    /// system is embedded inline.
    /// </summary>
    public struct ResultDefinitionData
    {
        /// <summary>
        /// BStr marshalling allocates a length-prefixed COM string for native code instead of
        /// passing a char pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string name;
        [MarshalAs(UnmanagedType.BStr)]
        public string expr;
        public ResultDataStyle resultDataStyle;
        public SetOrTime setOrTime;
        public int set;
        public double time;
        public int unitSystem;
        /// <summary>
        /// I1 makes the bool one byte wide. The default bool marshalling is a four-byte Win32 BOOL,
        /// which would shift every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool allowHistory;
        public int harmonicFlag;
        public double phaseAngle;
        public int averaging;
        public FunctionMethod functionMethod;
        /// <summary>
        /// Passed as an interface pointer to an IListCpp, not copied, so native code sees the
        /// managed caller's list object.
        /// </summary>
        [MarshalAs(UnmanagedType.Interface)]
        public IListCpp pScopingRefDataList;
        public GR_CoordinateSystemSetting csysSetting;
        public GR_CoordinateSystem csys;
        [MarshalAs(UnmanagedType.Interface)]
        public IListCpp pDefExtensionsList;
        /// <summary>
        /// The last field, so adding fields after it keeps every earlier offset unchanged.
        /// </summary>
        public double scaleFactor;
    }

    public enum FileInfoType
    {
        FileInfo_HasImaginary,
        FileInfo_UnitSystem,
    }
}

namespace Melmedex.Asm.Post.Interop.PostGraphics
{
    /// <summary>
    /// Explicit values pin the success code to 0 and the three errors to 1 through 3.
    /// AnalyticAlreadySolved is -1, so a plain greater-than-zero check catches the errors but not
    /// the already-solved case.
    /// </summary>
    public enum AnalyticResultCode
    {
        AnalyticEvaluated = 0,
        AnalyticEvaluationErrorEmptyRegionDomain = 1,
        AnalyticEvaluationErrorResultRetrievalFailed = 2,
        AnalyticEvaluationErrorNoDataForRegion = 3,
        AnalyticAlreadySolved = -1
    };

    /// <summary>
    /// Explicit sequential layout. With default packing, the one-byte bool is followed by padding
    /// so that freq starts on an eight-byte boundary.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IsoSurfaceOutData
    {
        public double min;
        public double max;
        [MarshalAs(UnmanagedType.I1)]
        public bool hasImaginaryResults;
        public double freq;
        public double freqI;
    };

    /// <summary>
    /// Derives from IUnknown only, so calls bind by vtable slot in declaration order rather than by
    /// name. The Guid identifies the interface to QueryInterface.
    /// </summary>
    [ComImport]
    [Guid("70983a54-082c-4536-8edd-0aa40d6fea81")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMelmedexPostTessellation
    {
        /// <summary>
        /// A raw IntPtr passes through unmarshalled, so the caller keeps the pointed-to object
        /// valid for as long as native code uses it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setRegionCatalog(IntPtr regionCatalog);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void setActiveBodies([In][MarshalAs(UnmanagedType.Interface)] IListCpp pBodyIDs);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void reset([In] uint refId);

        /// <summary>
        /// Takes the set/time trio, a manual flag, a surface count and a list of requested iso
        /// values. It reports the range and frequency data in pOutData, and returns the values
        /// actually used as a second, separate out list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AnalyticResultCode createIsoSurfaceRegion(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.BStr)] string expr,
            [In] SetOrTime setOrTime,
            [In] int _set,
            [In] double time,
            [In][MarshalAs(UnmanagedType.I1)] bool manualIsoSurface,
            [In] int numIsoSurface,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp ptrIsoVals_List,
            [In][MarshalAs(UnmanagedType.BStr)] string fileName,
            [In] int unitSystem,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pIsoScopeBodies,
            out IsoSurfaceOutData pOutData,
            [MarshalAs(UnmanagedType.Interface)] out IListCpp p_ptrActualIsoVals_List);

        /// <summary>
        /// Evaluates a named result at a density iso value over the given scope bodies and writes
        /// the mass and volume summary into pOutData.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AnalyticResultCode evaluateShape(
            [In][MarshalAs(UnmanagedType.BStr)] string resultName,
            [In] uint refId,
            [In] int _set,
            [In] double densityIsoValue,
            [In][MarshalAs(UnmanagedType.BStr)] string fileName,
            [In] int unitSystem,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies,
            out ShapeOutData pOutData);

        /// <summary>
        /// Identifies its starting point by a node id and an element id and reads from fileName.
        /// There is no out-data, only the result code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AnalyticResultCode smoothShape(
            [In] uint refId,
            [In] uint startNodeId,
            [In] uint startElementId,
            [In][MarshalAs(UnmanagedType.BStr)] string fileName);

        /// <summary>
        /// The only method that returns a bool rather than an AnalyticResultCode. SizeParamIndex =
        /// 10 is zero-based and points at pNumShapeExportInfo (resultName is 0, pShapeExportInfo is
        /// 9), so the marshaller sizes the returned array from that count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        bool exportShapeToStl(
            [In][MarshalAs(UnmanagedType.BStr)] string resultName,
            [In] int _set,
            [In] double inputDensity,
            [In][MarshalAs(UnmanagedType.I1)] bool separateProtected,
            [In] ShapeProtectedParams protectedParams,
            [In][MarshalAs(UnmanagedType.BStr)] string fileName,
            [In] int unitSystem,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies,
            [In][MarshalAs(UnmanagedType.BStr)] string stlFilePath,
            [MarshalAs(UnmanagedType.LPArray,
             SizeParamIndex = 10)] out ShapeExportInfo[] pShapeExportInfo, 
            out uint pNumShapeExportInfo);

        /// <summary>
        /// Each double[] reaches native code as a pointer to its elements and is declared as three
        /// values, meaning x, y and z, for both the origin and the normal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AnalyticResultCode cutMeshWithPlane(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pOrigin,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pNormal,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies);

        /// <summary>
        /// Takes a single three-value point and, unlike the plane, sphere and cylinder cuts, no
        /// scope body list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AnalyticResultCode cutMeshWithPoint(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt);

        /// <summary>
        /// The line is given by two three-value points. Like the point cut, it has no scope body
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AnalyticResultCode cutMeshWithLine(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt1,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt2);

        /// <summary>
        /// The sphere is defined by a centre point and a scalar radius, and the cut is limited to
        /// the listed scope bodies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AnalyticResultCode cutMeshWithSphere(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt0,
            [In] double radius,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies);

        /// <summary>
        /// The cylinder axis runs between two points and has a radius, and the cut is limited to
        /// the listed scope bodies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AnalyticResultCode cutMeshWithCylinder(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt1,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt2,
            [In] double radius,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies);

        /// <summary>
        /// Takes a centre point, a second three-value vector and a radius, and no scope body list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        AnalyticResultCode cutMeshWithCircle(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pnt0,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] vnn,
            [In] double radius);
    }

    /// <summary>
    /// The extern members must be declared in the same order and with the same signatures as
    /// IMelmedexPostTessellation. COM dispatch is by vtable slot, so reordering or inserting a
    /// member here or in the interface shifts every later call onto the wrong native method.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4c5bb5a8-b091-41b4-9749-b1c3b8462d92")]
    public class _MelmedexPostTessellationClass : IMelmedexPostTessellation
    {
        /// <summary>
        /// extern with InternalCall leaves the body to the runtime's COM interop, which forwards
        /// each call to the matching slot of the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setRegionCatalog(IntPtr regionCatalog);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setActiveBodies([In][MarshalAs(UnmanagedType.Interface)] IListCpp pBodyIDs);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void reset([In] uint refId);

        /// <summary>
        /// The marshalling attributes here mirror the interface declaration exactly. A mismatch in
        /// parameter order or attributes would marshal arguments differently from what native code
        /// reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AnalyticResultCode createIsoSurfaceRegion(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.BStr)] string expr,
            [In] SetOrTime setOrTime,
            [In] int _set,
            [In] double time,
            [In][MarshalAs(UnmanagedType.I1)] bool manualIsoSurface,
            [In] int numIsoSurface,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp ptrIsoVals_List,
            [In][MarshalAs(UnmanagedType.BStr)] string fileName,
            [In] int unitSystem,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pIsoScopeBodies,
            out IsoSurfaceOutData pOutData,
            [MarshalAs(UnmanagedType.Interface)] out IListCpp p_ptrActualIsoVals_List);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AnalyticResultCode evaluateShape(
            [In][MarshalAs(UnmanagedType.BStr)] string resultName,
            [In] uint refId,
            [In] int _set,
            [In] double densityIsoValue,
            [In][MarshalAs(UnmanagedType.BStr)] string fileName,
            [In] int unitSystem,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies,
            out ShapeOutData pOutData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AnalyticResultCode smoothShape(
            [In] uint refId,
            [In] uint startNodeId,
            [In] uint startElementId,
            [In][MarshalAs(UnmanagedType.BStr)] string fileName);

        /// <summary>
        /// The SizeParamIndex of 10 must stay in step with the interface and with the parameter
        /// position of pNumShapeExportInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        public virtual extern bool exportShapeToStl(
            [In][MarshalAs(UnmanagedType.BStr)] string resultName,
            [In] int _set,
            [In] double inputDensity,
            [In][MarshalAs(UnmanagedType.I1)] bool separateProtected,
            [In] ShapeProtectedParams protectedParams,
            [In][MarshalAs(UnmanagedType.BStr)] string fileName,
            [In] int unitSystem,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies,
            [In][MarshalAs(UnmanagedType.BStr)] string stlFilePath,
            [MarshalAs(UnmanagedType.LPArray,
             SizeParamIndex = 10)] out ShapeExportInfo[] pShapeExportInfo,
            out uint pNumShapeExportInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AnalyticResultCode cutMeshWithPlane(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pOrigin,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pNormal,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AnalyticResultCode cutMeshWithPoint(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AnalyticResultCode cutMeshWithLine(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt1,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt2);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AnalyticResultCode cutMeshWithSphere(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt0,
            [In] double radius,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AnalyticResultCode cutMeshWithCylinder(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt1,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pPnt2,
            [In] double radius,
            [In][MarshalAs(UnmanagedType.Interface)] IListCpp pScopeBodies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AnalyticResultCode cutMeshWithCircle(
            [In] uint refId,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] pnt0,
            [In][MarshalAs(UnmanagedType.LPArray, SizeConst = 3)] double[] vnn,
            [In] double radius);
    }

    /// <summary>
    /// Shares the base class Guid and adds no members. Its only role is to hook object creation.
    /// </summary>
    [Guid("4c5bb5a8-b091-41b4-9749-b1c3b8462d92")]
    public class MelmedexPostTessellation : _MelmedexPostTessellationClass
    {
        /// <summary>
        /// The static constructor runs once, before the first instance or static member is used.
        /// That guarantees the callback is registered before any new MelmedexPostTessellation()
        /// needs an unmanaged object.
        /// </summary>
        static MelmedexPostTessellation()
        {
            ExtensibleClassFactory.RegisterObjectCreationCallback(ClassFactoryCreateObjectDelegate);
        }
        /// <summary>
        /// ExtensibleClassFactory calls this whenever a new instance is created. The returned
        /// IntPtr becomes the unmanaged COM object that backs the managed instance.
        /// </summary>
        private static IntPtr ClassFactoryCreateObjectDelegate(IntPtr aggr)
        {
            return MiniCom.AnsCoCreateInstance(typeof(MelmedexPostTessellation), IntPtr.Zero);
        }
    }
}
