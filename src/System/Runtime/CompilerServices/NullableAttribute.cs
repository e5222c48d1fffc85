/* We cannot use the file scoped namespace since we are declaring an internal class that
 * due to the .NET Framework structure should be global, and no declared in a namespace.
 * However to prevent a warning from all the file we decided to add an exception for this file
 * since everything else is respecting the rules
 */

// ReSharper disable once CheckNamespace
namespace System.Runtime.CompilerServices
{
    // ReSharper disable All
    /*
     * We wanted to force Resharper Code Cleaner to NOT mind on this file
     */
#pragma warning disable
    #nullable enable

    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event |
        AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter,
        AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute: Attribute
    {
        public readonly Byte[] NullableFlags;

        /// <summary>
        /// The single-byte form wraps the byte in a one-element array, so NullableFlags is an array
        /// for either constructor. For example, NullableAttribute(1) stores {1}.
        /// </summary>
        public NullableAttribute(Byte flag) => NullableFlags = new[]{flag};

        /// <summary>
        /// The array form stores the caller's array reference as given, so changing that array
        /// later also changes NullableFlags.
        /// </summary>
        public NullableAttribute(Byte[] flags) => NullableFlags = flags;
    }

    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Method |
        AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        public readonly Byte Flag;

        /// <summary>
        /// Takes one byte that applies to the whole annotated type or method. This differs from
        /// NullableAttribute, which can hold one byte per nested type position.
        /// </summary>
        public NullableContextAttribute(Byte flag) => Flag = flag;
    }
}
namespace Microsoft.CodeAnalysis
{
    /// <summary>
    ///     This class represent an opt-in feature that will grant the library compatibility with Nullable Reference Types
    /// </summary>
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
