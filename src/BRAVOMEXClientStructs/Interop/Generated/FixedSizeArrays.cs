/*
 * Declares fixed-length value-type buffers, one type per length, each generic over an unmanaged
 * element type so that N elements of T sit inline in a containing struct rather than in a heap
 * array. Every type carries the InlineArray attribute, which makes the runtime repeat its single
 * field the stated number of times, for a size of N times sizeof(T). The types share no state and
 * need no call order; callers index them or convert them to a span of length N. Sequential layout
 * with Pack = 1 sets the packing to one byte.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.Interop.Attributes;
using BRAVOMEXClientStructs.Interop.Generated;
using BRAVOMEXClientStructs.Interop;
namespace BRAVOMEXClientStructs.Interop.Generated;
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(27)]
internal struct FixedSizeArray27<T> where T : unmanaged
{
    /// <summary>
    /// The lone field is the template that the runtime repeats 27 times, so the struct must keep
    /// exactly one instance field; inline arrays reject a second one. With T as int the struct
    /// takes 27 × 4 = 108 bytes, with element 0 at offset 0 and element 26 at offset 104.
    /// </summary>
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(34)]
internal struct FixedSizeArray34<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(41)]
internal struct FixedSizeArray41<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(43)]
internal struct FixedSizeArray43<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(53)]
internal struct FixedSizeArray53<T> where T : unmanaged
{
    /// <summary>
    /// Indexing with a variable index is bounds-checked against the length 53, so an index of 53 or
    /// higher throws IndexOutOfRangeException instead of reading past the buffer.
    /// </summary>
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(72)]
internal struct FixedSizeArray72<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(78)]
internal struct FixedSizeArray78<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(87)]
internal struct FixedSizeArray87<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(94)]
internal struct FixedSizeArray94<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(272)]
internal struct FixedSizeArray272<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(384)]
internal struct FixedSizeArray384<T> where T : unmanaged
{
    /// <summary>
    /// The unmanaged constraint keeps references out of the elements, so the whole block is plain
    /// data, for example 384 bytes when T is byte. A default instance has every element zeroed.
    /// </summary>
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(393)]
internal struct FixedSizeArray393<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(489)]
internal struct FixedSizeArray489<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(600)]
internal struct FixedSizeArray600<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(633)]
internal struct FixedSizeArray633<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(745)]
internal struct FixedSizeArray745<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(751)]
internal struct FixedSizeArray751<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(960)]
internal struct FixedSizeArray960<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(2806)]
internal struct FixedSizeArray2806<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(5564)]
internal struct FixedSizeArray5564<T> where T : unmanaged
{
    /// <summary>
    /// This is the largest length in the set. With T as byte the struct is 5564 bytes, and wider
    /// elements grow it quickly: with long it is 5564 × 8 = 44512 bytes. All of that is stored
    /// inline, for example on the stack when the struct is a local.
    /// </summary>
    private T _element0;
}
/// <summary>
/// The lengths below are held by public fields and spans, so these types are public.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(2)]
public struct FixedSizeArray2<T> where T : unmanaged
{
    /// <summary>
    /// Converting an instance to Span&lt;T&gt; gives a span of length 2 over the instance's own
    /// storage, so writes through the span change the struct. Assigning the struct copies both
    /// elements.
    /// </summary>
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(3)]
public struct FixedSizeArray3<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(4)]
public struct FixedSizeArray4<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(5)]
public struct FixedSizeArray5<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(8)]
public struct FixedSizeArray8<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(10)]
public struct FixedSizeArray10<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(12)]
public struct FixedSizeArray12<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(14)]
public struct FixedSizeArray14<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(20)]
public struct FixedSizeArray20<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(30)]
public struct FixedSizeArray30<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(31)]
public struct FixedSizeArray31<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(32)]
public struct FixedSizeArray32<T> where T : unmanaged
{
    /// <summary>
    /// With T as float, the 32 elements occupy 32 × 4 = 128 bytes, with elements starting at
    /// offsets 0 through 124.
    /// </summary>
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(50)]
public struct FixedSizeArray50<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(64)]
public struct FixedSizeArray64<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(80)]
public struct FixedSizeArray80<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(91)]
public struct FixedSizeArray91<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(100)]
public struct FixedSizeArray100<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(120)]
public struct FixedSizeArray120<T> where T : unmanaged
{
    private T _element0;
}
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(140)]
public struct FixedSizeArray140<T> where T : unmanaged
{
    /// <summary>
    /// As with every type here, the length comes from the attribute argument, 140, and cannot
    /// change at run time. A different length needs its own type.
    /// </summary>
    private T _element0;
}
