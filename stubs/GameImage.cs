// Stand-in for the game: the game module's memory. It is not the game's code; it is a block of
// memory that holds the byte patterns the library looks for, at places of its own choosing, with
// noise between them, and a data part where the stand-in puts the objects and tables the game
// keeps in its image.
using System.Runtime.InteropServices;

namespace GameStandIn;

public sealed unsafe class GameImage : IDisposable
{
    public const int CodeSize = 0x10000;
    public const int DataSize = 0x100000;

    private readonly Random _noise = new(0x5EED);
    private int _codeCursor;
    private int _dataCursor;

    public GameImage()
    {
        Base = (byte*)NativeMemory.AllocZeroed(CodeSize + DataSize);
        _noise.NextBytes(new Span<byte>(Base, CodeSize));
    }

    /// <summary>
    /// The start of the module; its code part runs for <see cref="CodeSize"/> bytes.
    /// </summary>
    public byte* Base { get; private set; }

    /// <summary>
    /// Zeroed room for <paramref name="size"/> bytes in the data part.
    /// </summary>
    public nint Alloc(int size)
    {
        var at = (CodeSize + _dataCursor + 15) & ~15;
        if (at + size > CodeSize + DataSize)
            throw new OutOfMemoryException("The stand-in image's data part is full.");
        _dataCursor = at + size - CodeSize;
        return (nint)(Base + at);
    }

    public T* Alloc<T>() where T : unmanaged => (T*)Alloc(sizeof(T));

    /// <summary>
    /// A spot in the code part for a function body: a lone return instruction after some noise.
    /// </summary>
    public nint Function()
    {
        var at = Skip();
        Base[at] = 0xC3;
        _codeCursor = at + 1;
        return (nint)(Base + at);
    }

    /// <summary>
    /// Writes <paramref name="pattern"/> into the code part after some noise: fixed bytes as they
    /// stand, each "??" as noise, except the 32-bit value at each relative-follow offset, which is
    /// set so that following it from the pattern's start leads to <paramref name="target"/>.
    /// Returns where the pattern starts.
    /// </summary>
    public nint Place(string pattern, ushort[] relativeFollowOffsets, nint target)
    {
        var tokens = pattern.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var at = Skip();
        if (at + tokens.Length > CodeSize)
            throw new OutOfMemoryException("The stand-in image's code part is full.");
        for (var i = 0; i < tokens.Length; i++)
            if (tokens[i] != "??")
                Base[at + i] = Convert.ToByte(tokens[i], 16);
        var position = Base + at;
        foreach (var offset in relativeFollowOffsets)
        {
            *(int*)(position + offset) = checked((int)((byte*)target - (position + offset + 4)));
            position = (byte*)target;
        }
        _codeCursor = at + tokens.Length;
        return (nint)(Base + at);
    }

    private int Skip() => _codeCursor + 16 + _noise.Next(48);

    public void Dispose()
    {
        NativeMemory.Free(Base);
        Base = null;
    }
}
