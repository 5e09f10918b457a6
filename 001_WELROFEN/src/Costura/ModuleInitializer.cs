using System;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// net48 lacks this attribute; the compiler only needs it declared to emit a module
    /// initializer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Costura
{
    internal static class ModuleInitializer
    {
        /// <summary>
        /// Runs once when the library's module loads, before any type from an embedded assembly
        /// is needed.
        /// </summary>
        [ModuleInitializer]
        internal static void Initialize()
        {
            AssemblyLoader.Attach();
        }
    }
}
