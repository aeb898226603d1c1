// Stand-in for the game: its world objects. It places the two object managers in the image where
// their static addresses lead, makes game objects and cameras whose virtual tables hold plain
// functions doing the game's part simply, and links colliders to a quadtree node.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game;
using GameObjects = BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace GameStandIn;

public sealed unsafe partial class Game
{
    /// <summary>
    /// Where the game keeps a world object's position: the Position of
    /// <see cref="ReactionEventObject"/> and <see cref="HousingObject"/>.
    /// </summary>
    private const int PositionOffset = 0x110;

    /// <summary>
    /// The objects that have been given a position; only those are ready to draw.
    /// </summary>
    private static readonly HashSet<nint> Positioned = [];

    private GameObjectVirtualTable* _gameObjectTable;
    private CameraBaseVirtualTable* _cameraTable;

    /// <summary>
    /// The manager of reaction event objects in the image; its first slot holds
    /// <see cref="ReactionEventObject"/>.
    /// </summary>
    public ReactionEventObjectManager* ReactionEventObjectManager { get; private set; }

    public ReactionEventObject* ReactionEventObject { get; private set; }

    public StandObjectManager* StandObjectManager { get; private set; }

    partial void SetUpObjects()
    {
        _gameObjectTable = Image.Alloc<GameObjectVirtualTable>();
        _gameObjectTable->SetPosition = &SetPosition;
        _gameObjectTable->GetPosition = &GetPosition;
        _gameObjectTable->IsReadyToDraw = &IsReadyToDraw;
        _cameraTable = Image.Alloc<CameraBaseVirtualTable>();
        _cameraTable->ShouldDrawGameObject = &ShouldDrawGameObject;

        ReactionEventObjectManager = Image.Alloc<ReactionEventObjectManager>();
        ReactionEventObject = NewGameObject<ReactionEventObject>();
        ReactionEventObjectManager->ReactionEventObjects[0] = ReactionEventObject;
        StandObjectManager = Image.Alloc<StandObjectManager>();
        _targets[GameObjects.ReactionEventObjectManager.Addresses.Instance.Name] = (nint)ReactionEventObjectManager;
        _targets[GameObjects.StandObjectManager.Addresses.Instance.Name] = (nint)StandObjectManager;
    }

    /// <summary>
    /// A new game object of type <typeparamref name="T"/> with the game's object virtual table.
    /// </summary>
    public T* NewGameObject<T>() where T : unmanaged
    {
        var gameObject = Image.Alloc<T>();
        ((GameObject*)gameObject)->VirtualTable = _gameObjectTable;
        return gameObject;
    }

    /// <summary>
    /// A new camera of type <typeparamref name="T"/> with the game's camera virtual table.
    /// </summary>
    public T* NewCamera<T>() where T : unmanaged
    {
        var camera = Image.Alloc<T>();
        ((CameraBase*)camera)->VirtualTable = _cameraTable;
        return camera;
    }

    /// <summary>
    /// A new collider of type <typeparamref name="T"/> whose quadtree node has
    /// <paramref name="count"/> new colliders linked to it, returned first to last in
    /// <paramref name="linked"/>.
    /// </summary>
    public T* NewCollider<T>(int count, out nint[] linked) where T : unmanaged
    {
        var collider = Image.Alloc<T>();
        linked = new nint[count];
        var link = &((Collider*)collider)->QuadtreeNode.First;
        for (var i = 0; i < count; i++)
        {
            *link = (Collider*)Image.Alloc<ColliderSphere>();
            linked[i] = (nint)(*link);
            link = &(*link)->Next;
        }
        return collider;
    }

    [UnmanagedCallersOnly]
    private static void SetPosition(GameObject* gameObject, float x, float y, float z)
    {
        *PositionOf(gameObject) = new Vector3 { X = x, Y = y, Z = z };
        Positioned.Add((nint)gameObject);
    }

    [UnmanagedCallersOnly]
    private static Vector3* GetPosition(GameObject* gameObject) => PositionOf(gameObject);

    private static Vector3* PositionOf(GameObject* gameObject) => (Vector3*)((byte*)gameObject + PositionOffset);

    [UnmanagedCallersOnly]
    private static bool IsReadyToDraw(GameObject* gameObject) => Positioned.Contains((nint)gameObject);

    /// <summary>
    /// Draws an object that lies ahead of the camera: its position, seen from the camera, points
    /// along the look-at vector.
    /// </summary>
    [UnmanagedCallersOnly]
    private static bool ShouldDrawGameObject(CameraBase* camera, GameObject* gameObject, Vector3* sceneCameraPos, Vector3* lookAtVector)
    {
        var position = PositionOf(gameObject);
        return (position->X - sceneCameraPos->X) * lookAtVector->X
            + (position->Y - sceneCameraPos->Y) * lookAtVector->Y
            + (position->Z - sceneCameraPos->Z) * lookAtVector->Z > 0;
    }
}
