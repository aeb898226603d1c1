using BRAVOMEXClientStructs.Interop;
using GameStandIn;
using InteropGenerator.Runtime;

// The library's addresses are static, so the tests take turns on them.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRAVOMEXClientStructs.Tests;

/// <summary>
/// The host's part, done once for all tests: the stand-in game, with the library's addresses
/// registered and resolved over its image.
/// </summary>
internal static unsafe class StandIn
{
    public static Game Game { get; } = Start();

    private static Game Start()
    {
        var game = new Game();
        Resolution.RegisterAll(Resolver.GetInstance);
        game.LoadCode(Resolver.GetInstance.Addresses);
        Resolve(game.Image.Base);
        return game;
    }

    /// <summary>
    /// Resolves every registered address over the code part of the image at <paramref name="image"/>.
    /// </summary>
    public static void Resolve(byte* image)
    {
        Resolver.GetInstance.Setup((nint)image, GameImage.CodeSize);
        Resolver.GetInstance.Resolve();
    }
}
