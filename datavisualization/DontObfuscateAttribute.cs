using System;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Keeps a member's name from an obfuscator; a marker only.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DontObfuscateAttribute : Attribute
    {
    }
}
