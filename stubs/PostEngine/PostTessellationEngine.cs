// Plain stand-in for the native post-processing engine behind the tessellation coclass. It keeps
// the scope it is given and the regions it has built, and models each body in scope as one element
// of unit volume whose result and density run from 0 to 1.
using System;
using System.Collections.Generic;
using System.Linq;
using Ans.ComponentSystem.Interop;
using Melmedex.Asm.Post.Interop;
using Melmedex.Asm.Post.Interop.PostGraphics;

namespace PostEngine
{
    public class PostTessellationEngine : IMelmedexPostTessellation
    {
        private readonly HashSet<uint> builtRegions = new HashSet<uint>();
        private IntPtr regionCatalog;
        private IListCpp activeBodies;

        public void setRegionCatalog(IntPtr regionCatalog)
        {
            this.regionCatalog = regionCatalog;
        }

        public void setActiveBodies(IListCpp pBodyIDs)
        {
            activeBodies = pBodyIDs;
        }

        public void reset(uint refId)
        {
            builtRegions.Remove(refId);
        }

        /// <summary>
        /// The call's own scope list when it has entries, else the active bodies.
        /// </summary>
        private double[] BodiesInScope(IListCpp pScopeBodies)
        {
            IListCpp scope = pScopeBodies != null && pScopeBodies.Count > 0 ? pScopeBodies : activeBodies;
            return scope == null ? new double[0] : Enumerable.Range(0, scope.Count).Select(i => scope[i]).ToArray();
        }

        private AnalyticResultCode BuildRegion(uint refId, IListCpp pScopeBodies)
        {
            if (builtRegions.Contains(refId))
                return AnalyticResultCode.AnalyticAlreadySolved;
            if (BodiesInScope(pScopeBodies).Length == 0)
                return AnalyticResultCode.AnalyticEvaluationErrorEmptyRegionDomain;
            builtRegions.Add(refId);
            return AnalyticResultCode.AnalyticEvaluated;
        }

        public AnalyticResultCode createIsoSurfaceRegion(uint refId, string expr, SetOrTime setOrTime, int _set,
            double time, bool manualIsoSurface, int numIsoSurface, IListCpp ptrIsoVals_List, string fileName,
            int unitSystem, IListCpp pIsoScopeBodies, out IsoSurfaceOutData pOutData,
            out IListCpp p_ptrActualIsoVals_List)
        {
            pOutData = new IsoSurfaceOutData();
            p_ptrActualIsoVals_List = null;
            AnalyticResultCode code = BuildRegion(refId, pIsoScopeBodies);
            if (code != AnalyticResultCode.AnalyticEvaluated)
                return code;
            pOutData.min = 0;
            pOutData.max = 1;
            pOutData.freq = time;
            p_ptrActualIsoVals_List = new ListCpp(Enumerable.Range(0, numIsoSurface)
                .Select(k => manualIsoSurface ? ptrIsoVals_List[k] : (k + 1.0) / (numIsoSurface + 1))
                .ToArray());
            return code;
        }

        public AnalyticResultCode evaluateShape(string resultName, uint refId, int _set, double densityIsoValue,
            string fileName, int unitSystem, IListCpp pScopeBodies, out ShapeOutData pOutData)
        {
            pOutData = new ShapeOutData();
            AnalyticResultCode code = BuildRegion(refId, pScopeBodies);
            if (code != AnalyticResultCode.AnalyticEvaluated)
                return code;
            int bodies = BodiesInScope(pScopeBodies).Length;
            pOutData.minDensity = 0;
            pOutData.maxDensity = 1;
            pOutData.originalMass = pOutData.originalVolume = bodies;
            pOutData.reducedMass = pOutData.reducedVolume = bodies * (1 - densityIsoValue);
            return code;
        }

        public AnalyticResultCode smoothShape(uint refId, uint startNodeId, uint startElementId, string fileName)
        {
            return BuildRegion(refId, null);
        }

        public bool exportShapeToStl(string resultName, int _set, double inputDensity, bool separateProtected,
            ShapeProtectedParams protectedParams, string fileName, int unitSystem, IListCpp pScopeBodies,
            string stlFilePath, out ShapeExportInfo[] pShapeExportInfo, out uint pNumShapeExportInfo)
        {
            pShapeExportInfo = BodiesInScope(pScopeBodies)
                .Select(body => new ShapeExportInfo { BodyId = (uint)body }).ToArray();
            pNumShapeExportInfo = (uint)pShapeExportInfo.Length;
            return pNumShapeExportInfo > 0;
        }

        public AnalyticResultCode cutMeshWithPlane(uint refId, double[] pOrigin, double[] pNormal, IListCpp pScopeBodies)
        {
            return BuildRegion(refId, pScopeBodies);
        }

        public AnalyticResultCode cutMeshWithPoint(uint refId, double[] pPnt)
        {
            return BuildRegion(refId, null);
        }

        public AnalyticResultCode cutMeshWithLine(uint refId, double[] pPnt1, double[] pPnt2)
        {
            return BuildRegion(refId, null);
        }

        public AnalyticResultCode cutMeshWithSphere(uint refId, double[] pPnt0, double radius, IListCpp pScopeBodies)
        {
            return BuildRegion(refId, pScopeBodies);
        }

        public AnalyticResultCode cutMeshWithCylinder(uint refId, double[] pPnt1, double[] pPnt2, double radius,
            IListCpp pScopeBodies)
        {
            return BuildRegion(refId, pScopeBodies);
        }

        public AnalyticResultCode cutMeshWithCircle(uint refId, double[] pnt0, double[] vnn, double radius)
        {
            return BuildRegion(refId, null);
        }
    }
}
