// Stand-in for the Boo/UnityScript runtime (Boo.Lang.dll, UnityScript.Lang.dll), which no registry
// serves: RuntimeServices.op_Addition and Coerce, and the namespaces the scripts import. It is
// compiled into Assembly-CSharp, since an empty namespace only resolves in the same compilation.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;

        public static string op_Addition(string lhs, int rhs) => lhs + rhs;

        /// <summary>The value as the type: itself when it already is one, else converted.</summary>
        public static object Coerce(object value, Type toType) =>
            value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
    }
}

namespace UnityScript.Lang
{
}
