// The library's example. It does the host's part: it starts the stand-in game, registers the
// library's addresses and resolves them over the game's image, then uses the library on it.
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI;
using BRAVOMEXClientStructs.Interop;
using GameStandIn;
using InteropGenerator.Runtime;

unsafe
{
    using var game = new Game();
    var resolver = Resolver.GetInstance;
    Resolution.RegisterAll(resolver);
    game.LoadCode(resolver.Addresses);
    resolver.Setup((nint)game.Image.Base, GameImage.CodeSize);
    resolver.Resolve();

    Console.WriteLine($"{resolver.Addresses.Count} addresses resolved over the stand-in image:");
    foreach (var address in resolver.Addresses.OrderBy(a => a.Name))
    {
        var where = address.Value == 0 ? "not found" : $"image+0x{address.Value - (nint)game.Image.Base:X}";
        Console.WriteLine($"  {address.Name,-90} {where}");
    }

    // A window of the game, taken as the library's AddonTalk: renamed, shown, and a callback fired
    // through it to the game.
    var talk = game.OpenWindow<AddonTalk>("Talk");
    talk->NameString = "TalkExample";
    talk->IsVisible = true;
    var fired = talk->FireCallbackInt(1);
    var received = Game.Window(talk).Callbacks[^1].Select(value => value.Int);
    Console.WriteLine($"Talk window renamed to \"{talk->NameString}\", visible: {talk->IsVisible}; callback fired: {fired}, the game received [{string.Join(", ", received)}]");
}
