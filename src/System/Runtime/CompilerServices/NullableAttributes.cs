/*
 * Declares three internal attribute types that only store what they are constructed with: per-item
 * byte flags, a single byte flag, and an integer version. Each one is limited by AttributeUsage to
 * the listed targets, at most once per target, and is not inherited.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;
        /// <summary>
        /// A single byte is wrapped in a one-element array, so NullableFlags is always an array
        /// whichever constructor is used.
        /// </summary>
        public NullableAttribute(byte c) => NullableFlags = new byte[1] { c };
        public NullableAttribute(byte[] c) => NullableFlags = c;
    }

    [AttributeUsage(AttributeTargets.Delegate | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;
        /// <summary>
        /// Flag keeps the one byte passed in, for the whole type or member the attribute is placed
        /// on.
        /// </summary>
        public NullableContextAttribute(byte c) => Flag = c;
    }

    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        public int Version;
        /// <summary>
        /// Version stores the constructor argument unchanged; the attribute may only be applied to
        /// a module.
        /// </summary>
        public RefSafetyRulesAttribute(int c) => this.Version = c;
    }
}
