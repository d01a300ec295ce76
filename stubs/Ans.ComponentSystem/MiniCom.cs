// Stand-in for the component system that the interop layer imports: its object factory, which
// creates the class registered for a CLSID and hands back that object's IUnknown.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ans.ComponentSystem
{
    public static class MiniCom
    {
        private static readonly Dictionary<Guid, string> classes = new Dictionary<Guid, string>
        {
            { new Guid("4c5bb5a8-b091-41b4-9749-b1c3b8462d92"), "PostEngine.PostTessellationEngine, PostEngine" }
        };

        /// <summary>
        /// Objects are made without aggregation, so outer is not used.
        /// </summary>
        public static IntPtr AnsCoCreateInstance(Type type, IntPtr outer)
        {
            object instance = Activator.CreateInstance(Type.GetType(classes[type.GUID], true));
            return Marshal.GetIUnknownForObject(instance);
        }
    }
}
