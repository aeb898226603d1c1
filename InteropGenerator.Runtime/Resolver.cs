namespace InteropGenerator.Runtime;

/// <summary>
/// Finds every registered <see cref="Address"/> in the game module's code bytes and stores where
/// it was found in <see cref="Address.Value"/>; an address not found gets 0.
/// </summary>
public sealed unsafe class Resolver
{
    public static Resolver GetInstance { get; } = new();

    private readonly List<Address> _addresses = [];
    private byte* _text;
    private int _textSize;

    public IReadOnlyList<Address> Addresses => _addresses;

    /// <summary>
    /// Sets where the game module's code bytes start and how long they are.
    /// </summary>
    public void Setup(nint textStart, int textSize)
    {
        _text = (byte*)textStart;
        _textSize = textSize;
    }

    public void RegisterAddress(Address address)
    {
        if (!_addresses.Contains(address))
            _addresses.Add(address);
    }

    public void Resolve()
    {
        foreach (var address in _addresses)
            address.Value = Find(address);
    }

    private nint Find(Address address)
    {
        var length = address.Length;
        for (var i = 0; i <= _textSize - length; i++)
        {
            if (!Matches(_text + i, length, address))
                continue;
            var position = _text + i;
            foreach (var offset in address.RelativeFollowOffsets)
                position += offset + 4 + *(int*)(position + offset);
            return (nint)position;
        }
        return 0;
    }

    private static bool Matches(byte* at, int length, Address address)
    {
        for (var chunk = 0; chunk < address.Bytes.Length; chunk++)
        {
            var start = chunk * 8;
            // The last chunk may run past the pattern; its padding is all wildcards, so only the
            // pattern's own bytes are read.
            var count = Math.Min(8, length - start);
            ulong value = 0;
            for (var b = 0; b < count; b++)
                value |= (ulong)at[start + b] << (b * 8);
            if ((value & address.Mask[chunk]) != address.Bytes[chunk])
                return false;
        }
        return true;
    }
}
