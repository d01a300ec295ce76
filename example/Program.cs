/*
 * Drives one tessellation object through each kind of region call and prints each result code,
 * plus the iso-surface and shape numbers where a call yields them. Bodies 1, 2 and 3 are set
 * active first and serve every call that passes no scope of its own. Each region has its own ID
 * except 2, which is asked for twice, then reset and asked for again.
 */
using System;
using Ans.ComponentSystem.Interop;
using Melmedex.Asm.Post.Interop;
using Melmedex.Asm.Post.Interop.PostGraphics;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            var tessellation = new MelmedexPostTessellation();
            tessellation.setRegionCatalog(IntPtr.Zero);
            tessellation.setActiveBodies(new ListCpp(1, 2, 3));

            IsoSurfaceOutData iso;
            IListCpp isoValues;
            // Automatic mode ignores the null value list, and the stub engine spaces 3 values as
            // k/(3+1), giving 0.25, 0.5 and 0.75. Concatenation runs left to right, so Describe
            // reads iso and isoValues only after this call has filled them.
            Console.WriteLine("automatic iso-surface: " + tessellation.createIsoSurfaceRegion(1, "SEQV", SetOrTime.Time, 0,
                2.5, false, 3, null, "file.rst", 0, null, out iso, out isoValues) + Describe(iso, isoValues));
            AnalyticResultCode ManualRegion() => tessellation.createIsoSurfaceRegion(2, "SEQV", SetOrTime.Set, 1, 0,
                true, 2, new ListCpp(0.2, 0.7, 0.9), "file.rst", 0, null, out iso, out isoValues);
            Console.WriteLine("manual iso-surface: " + ManualRegion() + Describe(iso, isoValues));
            // Describe is left off here because, when a region is already built, the stub engine
            // hands back a null value list, and Describe reads its Count.
            Console.WriteLine("manual iso-surface again: " + ManualRegion());
            tessellation.reset(2);
            Console.WriteLine("manual iso-surface after reset: " + ManualRegion() + Describe(iso, isoValues));

            ShapeOutData shape;
            Console.WriteLine("shape: " + tessellation.evaluateShape("Density", 3, 1, 0.4, "file.rst", 0, null, out shape)
                + " original mass " + shape.originalMass + ", reduced mass " + shape.reducedMass
                + ", original volume " + shape.originalVolume + ", reduced volume " + shape.reducedVolume);
            Console.WriteLine("smoothed shape: " + tessellation.smoothShape(4, 1, 1, "file.rst"));

            double[] origin = { 0, 0, 0 }, axis = { 0, 0, 1 };
            Console.WriteLine("plane cut: " + tessellation.cutMeshWithPlane(5, origin, axis, null));
            Console.WriteLine("point cut: " + tessellation.cutMeshWithPoint(6, origin));
            Console.WriteLine("line cut: " + tessellation.cutMeshWithLine(7, origin, axis));
            Console.WriteLine("sphere cut: " + tessellation.cutMeshWithSphere(8, origin, 0.5, null));
            Console.WriteLine("cylinder cut: " + tessellation.cutMeshWithCylinder(9, origin, axis, 0.5, null));
            Console.WriteLine("circle cut: " + tessellation.cutMeshWithCircle(10, origin, axis, 0.5));

            tessellation.setActiveBodies(new ListCpp());
            // The null scope falls back to the now empty active list, so the stub engine returns
            // the empty-domain code.
            Console.WriteLine("plane cut with no body in scope: " + tessellation.cutMeshWithPlane(11, origin, axis, null));
        }

        private static string Describe(IsoSurfaceOutData iso, IListCpp isoValues)
        {
            string text = " min " + iso.min + ", max " + iso.max + ", freq " + iso.freq + ", values";
            for (int i = 0; i < isoValues.Count; i++)
                text += " " + isoValues[i];
            return text;
        }
    }
}
