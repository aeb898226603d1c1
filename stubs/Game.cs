// Stand-in for the game, which is not on these machines and is not rebuilt. It holds the game
// module's image (GameImage.cs) and the few game objects the library's jobs are tried on, each
// with plain functions in its virtual table that do the game's part simply.
using InteropGenerator.Runtime;

namespace GameStandIn;

public sealed unsafe partial class Game : IDisposable
{
    /// <summary>
    /// Where each address of the game leads, by the library's address name; an address not named
    /// here leads to a function spot, or to a table when it is a static virtual table.
    /// </summary>
    private readonly Dictionary<string, nint> _targets = [];

    public Game()
    {
        Image = new GameImage();
        SetUpWindows();
        SetUpObjects();
        SetUpModules();
    }

    public GameImage Image { get; }

    /// <summary>
    /// Where each pattern was written into the image, by address name.
    /// </summary>
    public Dictionary<string, nint> Placed { get; } = [];

    /// <summary>
    /// Writes the code part: each of <paramref name="addresses"/>, shortest first, so that no
    /// pattern is first matched inside a longer one that holds it.
    /// </summary>
    public void LoadCode(IEnumerable<Address> addresses)
    {
        foreach (var address in addresses.OrderBy(a => a.Length))
        {
            if (!_targets.TryGetValue(address.Name, out var target))
                target = address.Name.EndsWith(".StaticVirtualTable") ? Image.Alloc(0x200) : Image.Function();
            Placed[address.Name] = Image.Place(address.String, address.RelativeFollowOffsets, target);
        }
    }

    partial void SetUpWindows();
    partial void SetUpObjects();
    partial void SetUpModules();

    public void Dispose() => Image.Dispose();
}
