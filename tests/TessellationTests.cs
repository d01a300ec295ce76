/*
 * Checks, through MelmedexPostTessellation, the behaviour that the PostTessellationEngine stub
 * models: a region ID is built once until reset, a call's own scope list wins over the active
 * bodies, and an empty scope is refused. Each test starts from a fresh object.
 */
using Ans.ComponentSystem.Interop;
using Melmedex.Asm.Post.Interop;
using Melmedex.Asm.Post.Interop.FatigueSettings;
using Melmedex.Asm.Post.Interop.PostGraphics;
using Xunit;

namespace Tests
{
    public class TessellationTests
    {
        private static readonly double[] Origin = { 0, 0, 0 };
        private static readonly double[] Axis = { 0, 0, 1 };

        [Fact]
        public void ScopeAndResetDecideWhetherARegionIsBuilt()
        {
            var tessellation = new MelmedexPostTessellation();
            tessellation.setActiveBodies(new ListCpp(1, 2));

            // The stub engine checks its built set before the scope, so a repeat of ID 1 is
            // refused until reset clears it.
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.cutMeshWithPoint(1, Origin));
            Assert.Equal(AnalyticResultCode.AnalyticAlreadySolved, tessellation.cutMeshWithPoint(1, Origin));
            tessellation.reset(1);
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.cutMeshWithPoint(1, Origin));

            // A fresh ID 2 is needed here, because reusing ID 1, which was built again above,
            // would return AlreadySolved before the empty scope is seen.
            tessellation.setActiveBodies(new ListCpp());
            Assert.Equal(AnalyticResultCode.AnalyticEvaluationErrorEmptyRegionDomain,
                tessellation.cutMeshWithPoint(2, Origin));
        }

        [Fact]
        public void IsoSurfaceRegionHandsBackTheIsoValuesItUsed()
        {
            var tessellation = new MelmedexPostTessellation();
            tessellation.setActiveBodies(new ListCpp(1));
            IsoSurfaceOutData outData;
            IListCpp values;

            // Manual mode takes only the first numIsoSurface entries, so 0.9 is dropped, and freq
            // mirrors the time 2.5.
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.createIsoSurfaceRegion(1, "SEQV",
                SetOrTime.Time, 0, 2.5, true, 2, new ListCpp(0.2, 0.7, 0.9), "file.rst", 0, null,
                out outData, out values));
            Assert.Equal(new[] { 0.2, 0.7 }, new[] { values[0], values[1] });
            Assert.Equal(2, values.Count);
            Assert.Equal(new[] { 0, 1, 2.5 }, new[] { outData.min, outData.max, outData.freq });

            // Automatic mode spaces 3 values as (k+1)/4, giving 0.25, 0.5 and 0.75, which are all
            // exact in binary, so exact equality holds.
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.createIsoSurfaceRegion(2, "SEQV",
                SetOrTime.Set, 1, 0, false, 3, null, "file.rst", 0, null, out outData, out values));
            Assert.Equal(new[] { 0.25, 0.5, 0.75 }, new[] { values[0], values[1], values[2] });
            Assert.Equal(3, values.Count);
        }

        [Fact]
        public void ShapeFollowsItsScopeAndDensity()
        {
            var tessellation = new MelmedexPostTessellation();
            ShapeOutData shape;

            // No active bodies are set, so the call's own four bodies are the scope: mass and
            // volume are 4, and density 0.25 reduces them to 4 × 0.75 = 3.
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated,
                tessellation.evaluateShape("Density", 1, 1, 0.25, "file.rst", 0, new ListCpp(1, 2, 3, 4), out shape));
            Assert.Equal(new[] { 0, 1, 4, 3, 4, 3.0 }, new[] { shape.minDensity, shape.maxDensity,
                shape.originalMass, shape.reducedMass, shape.originalVolume, shape.reducedVolume });

            // smoothShape takes no scope list, so it needs active bodies, and its second call with
            // ID 2 is refused as already built.
            tessellation.setActiveBodies(new ListCpp(1));
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.smoothShape(2, 1, 1, "file.rst"));
            Assert.Equal(AnalyticResultCode.AnalyticAlreadySolved, tessellation.smoothShape(2, 1, 1, "file.rst"));
        }

        [Fact]
        public void EachMeshCutBuildsItsOwnRegion()
        {
            var tessellation = new MelmedexPostTessellation();
            var scope = new ListCpp(7);

            // Plane, sphere and cylinder cuts take the scope directly, while point, line and
            // circle cuts take none and rely on the active bodies set below. IDs 1 to 6 all
            // differ, so no cut is refused as already built.
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.cutMeshWithPlane(1, Origin, Axis, scope));
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.cutMeshWithSphere(2, Origin, 0.5, scope));
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated,
                tessellation.cutMeshWithCylinder(3, Origin, Axis, 0.5, scope));

            tessellation.setActiveBodies(new ListCpp(7));
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.cutMeshWithPoint(4, Origin));
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.cutMeshWithLine(5, Origin, Axis));
            Assert.Equal(AnalyticResultCode.AnalyticEvaluated, tessellation.cutMeshWithCircle(6, Origin, Axis, 0.5));
        }

        [Fact]
        public void DataContractsKeepTheirFixedValues()
        {
            // Pins the numeric values of these enums, including that AnalyticEvaluated is 0 and
            // AlreadySolved is negative.
            Assert.Equal(11, (int)MultiAxisType.S_CRITICAL_PLANE_TYPE);
            Assert.Equal(new[] { 0, 1, 2 }, new[] { (int)ResultDataStyle.Scalar, (int)ResultDataStyle.Vector,
                (int)ResultDataStyle.Tensor });
            Assert.Equal(0, (int)AnalyticResultCode.AnalyticEvaluated);
            Assert.True(AnalyticResultCode.AnalyticAlreadySolved < 0);
        }
    }
}
