using System;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Marks a field or property whose reference is meant to be weak; a marker only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class WeakAttribute : Attribute
    {
    }
}
