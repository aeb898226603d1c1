/*
 * Tests game-object, camera and collider structs on objects the StandIn game allocates. Names are
 * written and read back through NameString. Positions are set through the game's SetPosition and
 * read from each struct's own Position field. The reaction event object manager is found through
 * Instance(), collider enumeration is compared with the list the game links, and the last test
 * pins each struct's size.
 */
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.Tests;

public unsafe class ObjectTests
{
    [Fact]
    public void RenamingATreasureKeepsOnlyTheNewName()
    {
        var treasure = StandIn.Game.NewGameObject<Treasure>();
        treasure->NameString = "Treasure Coffer";
        Assert.Equal("Treasure Coffer", treasure->NameString);
        // Writing a shorter name after the longer one checks that no tail of the first remains.
        treasure->NameString = "Chest";
        Assert.Equal("Chest", treasure->NameString);
    }

    [Fact]
    public void ATreasureNameTakesAtMost63Utf8Bytes()
    {
        var treasure = StandIn.Game.NewGameObject<Treasure>();
        // 63 one-byte letters fill the name field to its limit.
        treasure->NameString = new string('a', 63);
        Assert.Equal(new string('a', 63), treasure->NameString);
        // 32 two-byte letters: 64 bytes, refused before anything is written.
        Assert.Throws<ArgumentException>(() => treasure->NameString = new string('é', 32));
        Assert.Equal(new string('a', 63), treasure->NameString);
    }

    [Fact]
    public void MovingAGameObjectGoesThroughTheGameToItsOwnPosition()
    {
        var reaction = StandIn.Game.NewGameObject<ReactionEventObject>();
        var housing = StandIn.Game.NewGameObject<HousingObject>();
        // The object is expected not to be ready to draw until its position has been set through
        // the game.
        Assert.False(reaction->IsReadyToDraw());
        reaction->SetPosition(1, 2, 3);
        // The housing object is moved after the reaction object, so each object must keep only its
        // own coordinates.
        housing->SetPosition(4, 5, 6);
        Assert.True(reaction->IsReadyToDraw());
        // GetPosition returns the address of the Position field itself.
        Assert.True(reaction->GetPosition() == &reaction->Position);
        Assert.Equal((1f, 2f, 3f), (reaction->Position.X, reaction->Position.Y, reaction->Position.Z));
        Assert.True(housing->GetPosition() == &housing->Position);
        Assert.Equal((4f, 5f, 6f), (housing->Position.X, housing->Position.Y, housing->Position.Z));
    }

    [Fact]
    public void TheReactionEventObjectManagerIsFoundInTheImageWithItsSlots()
    {
        var manager = ReactionEventObjectManager.Instance();
        Assert.Equal((nint)StandIn.Game.ReactionEventObjectManager, (nint)manager);
        // Of the 100 slots, the first holds the game's object and the second is null.
        Assert.Equal(100, manager->ReactionEventObjects.Length);
        Assert.Equal((nint)StandIn.Game.ReactionEventObject, (nint)manager->ReactionEventObjects[0].Value);
        Assert.Equal(0, (nint)manager->ReactionEventObjects[1].Value);
    }

    [Fact]
    public void CamerasAskTheirBaseWhetherToDrawAnObject()
    {
        var ahead = StandIn.Game.NewGameObject<ReactionEventObject>();
        var behind = StandIn.Game.NewGameObject<ReactionEventObject>();
        // The camera sits at the origin looking along +Z. The object at Z 5 lies ahead and is
        // drawn, while the one at Z -5 lies behind and is not. Each camera type answers through
        // its base.
        ahead->SetPosition(0, 0, 5);
        behind->SetPosition(0, 0, -5);
        var cameraPos = new Vector3();
        var lookAt = new Vector3 { Z = 1 };
        Assert.True(StandIn.Game.NewCamera<Camera3>()->ShouldDrawGameObject(&ahead->GameObject, &cameraPos, &lookAt));
        Assert.False(StandIn.Game.NewCamera<Camera4>()->ShouldDrawGameObject(&behind->GameObject, &cameraPos, &lookAt));
    }

    [Fact]
    public void AColliderEnumeratesTheCollidersLinkedToItsNode()
    {
        // The game links two colliders to the box's node and returns their addresses in linked.
        // The enumeration must yield them in that same order.
        var box = StandIn.Game.NewCollider<ColliderBox>(2, out var linked);
        var seen = new List<nint>();
        foreach (var collider in box->Colliders)
            seen.Add((nint)collider);
        Assert.Equal(linked, seen);
        // With no linked colliders, the first MoveNext already returns false.
        Assert.False(StandIn.Game.NewCollider<ColliderMesh>(0, out _)->Colliders.MoveNext());
    }

    [Fact]
    public void StructsHaveTheirDeclaredSize()
    {
        // These sizes must match the layout of the memory the game allocates for each object,
        // because the structs are read straight over it.
        Assert.Equal(0x310, sizeof(Camera3));
        Assert.Equal(0x380, sizeof(Camera4));
        Assert.Equal(0x360, sizeof(LowCutCamera));
        Assert.Equal(328, sizeof(ColliderBox));
        Assert.Equal(328, sizeof(ColliderCylinder));
        Assert.Equal(416, sizeof(ColliderMesh));
        Assert.Equal(328, sizeof(ColliderPlane));
        Assert.Equal(336, sizeof(ColliderSphere));
        Assert.Equal(0x328, sizeof(ReactionEventObjectManager));
    }
}
