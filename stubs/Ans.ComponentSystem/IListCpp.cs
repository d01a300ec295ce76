// Stand-in for the component system that the interop layer imports: its list interface, with only
// the members that the engine stand-in reads, and a small list over doubles for callers to hand in.
using System.Runtime.InteropServices;

namespace Ans.ComponentSystem.Interop
{
    [ComVisible(true)]
    [Guid("bac729a1-3d86-435b-bfd3-65d6e331344a")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IListCpp
    {
        int Count { get; }
        double this[int index] { get; }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ListCpp : IListCpp
    {
        private readonly double[] items;

        public ListCpp(params double[] items)
        {
            this.items = items;
        }

        public int Count => items.Length;

        public double this[int index] => items[index];
    }
}
