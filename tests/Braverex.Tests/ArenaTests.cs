/*
 * Checks the layouts of the randomised arenas. Each world is booted in this process with flags and
 * a seed, a few frames are run, and the resulting transforms are read. Play boots and waits for
 * the layout to be applied, FloorAfter then reads the floor scale, and T looks objects up by
 * hierarchy path. A seed makes a draw repeatable, so the tests expect equal results from equal
 * seeds and different results from other seeds or from the authored layout.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Braverex.Tests
{
    /// <summary>
    /// The random arenas. Their layouts show only in the transforms, so the player runs in this
    /// process (HOME in a temporary folder) and the tests read the objects of the loaded world.
    /// </summary>
    public class ArenaTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own player, which
        /// Dispose releases.
        /// </summary>
        private readonly InProcessPlayer _player = new InProcessPlayer();

        public void Dispose()
        {
            _player.Dispose();
        }

        private void Boot(string world, params string[] flags) => _player.Boot(world, flags);

        private void Frames(int n) => _player.Frames(n);

        /// <summary>Boots on a world and runs until its layout has been drawn and applied.</summary>
        private void Play(string world, params string[] flags)
        {
            Boot(world, flags);
            Frames(5);
            // Checking the active scene catches a boot that ended in another world, which would
            // make the transform reads below meaningless.
            Assert.Equal(world, UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        }

        /// <summary>
        /// GameObject.Find returns null for a missing or inactive object, so a wrong path fails
        /// here with a NullReferenceException rather than an assertion.
        /// </summary>
        private static Transform T(string path) => GameObject.Find(path).transform;

        private Vector3 FloorAfter(string world, params string[] flags)
        {
            Play(world, flags);
            return T("Terrain/Floor").localScale;
        }

        [Fact]
        public void RandomModeFollowsFlagsThenPreferenceAndSeed()
        {
            Vector3 authored = new Vector3(2f, 0.1f, 2f);
            Assert.Equal(authored, FloorAfter("CuatroParedes"));
            // -randomMode, -random and -randomWorld act as the same switch: seed 7 gives the same
            // floor under the first two, and seed 8 under the third gives a different one.
            Vector3 seven = FloorAfter("CuatroParedes", "-randomMode", "-seed", "7");
            Assert.NotEqual(authored, seven);
            Assert.Equal(seven, FloorAfter("CuatroParedes", "-random", "-seed", "7"));
            Assert.NotEqual(seven, FloorAfter("CuatroParedes", "-randomWorld", "-seed", "8"));

            // Without a flag the stored preference decides; a flag overrides it.
            Boot("CuatroParedes", "-seed", "7");
            // The preference is stored after the boot but before any frame runs, so it is in place
            // when the world draws its layout.
            PlayerPrefs.SetInt("RandomSceneBehaviour", 1);
            Frames(5);
            Assert.Equal(seven, T("Terrain/Floor").localScale);
            // Here -staticWorld overrides a stored preference of 1, and the floor stays authored.
            Boot("CuatroParedes", "-staticWorld", "-seed", "7");
            PlayerPrefs.SetInt("RandomSceneBehaviour", 1);
            Frames(5);
            Assert.Equal(authored, T("Terrain/Floor").localScale);
            // With both flags given in this order, -noRandomMode wins.
            Assert.Equal(authored, FloorAfter("CuatroParedes", "-randomMode", "-noRandomMode", "-seed", "7"));
        }

        [Fact]
        public void FloorScalerSizesFloorTilingAndWallsFromItsScale()
        {
            Play("CuatroParedes");
            T("Terrain").GetComponent<Braverex.Simulator.Scenes.FloorScaler>().scale = new Vector3(3f, 0.1f, 4f);
            Frames(2);
            Assert.Equal(new Vector3(3f, 0.1f, 4f), T("Terrain/Floor").localScale);
            // The floor texture is 512 × 256: tiling (0.5 × 3 / 10, 4 / 10).
            Vector2 tiling = T("Terrain/Floor").GetComponent<MeshRenderer>().sharedMaterial.mainTextureScale;
            Assert.Equal(0.15f, tiling.x, 4);
            Assert.Equal(0.4f, tiling.y, 4);
            // Walls follow the other axis. A floor z of 4 puts North and South at x ∓2, and a
            // floor x of 3 puts East and West at z ±1.5, all at height 0.15. Each wall's length is
            // the floor side it runs along.
            Assert.Equal(new Vector3(-2f, 0.15f, 0f), T("Terrain/Walls/NorthWall").position);
            Assert.Equal(new Vector3(2f, 0.15f, 0f), T("Terrain/Walls/SouthWall").position);
            Assert.Equal(new Vector3(0f, 0.15f, 1.5f), T("Terrain/Walls/EastWall").position);
            Assert.Equal(new Vector3(0f, 0.15f, -1.5f), T("Terrain/Walls/WestWall").position);
            Assert.Equal(3f, T("Terrain/Walls/NorthWall").localScale.x);
            Assert.Equal(4f, T("Terrain/Walls/EastWall").localScale.x);
        }

        [Fact]
        public void FourWallsDrawsWholeMetreFloorAndWallsFollow()
        {
            Vector3 floor = FloorAfter("CuatroParedes", "-randomMode", "-seed", "3");
            // Each side is drawn in whole metres from 2 to 6, and the walls sit at half the drawn
            // side: a drawn z of 4 puts SouthWall at x 2.
            Assert.InRange(floor.x, 2f, 6f);
            Assert.InRange(floor.z, 2f, 6f);
            Assert.Equal(Mathf.Floor(floor.x), floor.x);
            Assert.Equal(Mathf.Floor(floor.z), floor.z);
            Assert.NotEqual(new Vector3(2f, 0.1f, 2f), floor);
            Assert.Equal(floor.z / 2f, T("Terrain/Walls/SouthWall").position.x);
            Assert.Equal(floor.x / 2f, T("Terrain/Walls/EastWall").position.z);
        }

        [Fact]
        public void FourWallsCilinderPlacesCylinderInRingAndGoalOnAWall()
        {
            Play("CuatroParedesCilindro", "-randomMode", "-seed", "5");
            Vector3 cylinder = T("Cylinder").position;
            // Floor 2 × 2: the ring runs from 1/8 to 3/8 of the side.
            Assert.InRange(new Vector2(cylinder.x, cylinder.z).magnitude, 0.2499f, 0.7501f);
            Assert.Equal(0.15f, cylinder.y);
            Assert.NotEqual(new Vector3(0.5f, 0.15f, 0.5f), cylinder);

            Transform goal = T("QRGoal");
            // The goal's wall is the one with the same yaw; Single fails if no wall or more than
            // one matches.
            Transform wall = T("Terrain/Walls").Cast<Transform>().Single(w => Mathf.Approximately(w.eulerAngles.y, goal.eulerAngles.y));
            Vector3 fromWall = goal.position - wall.position;
            Assert.Equal(0.8f, goal.position.y, 4);
            // The goal stands 0.1 in front of its wall at height 0.8, and is offset along the wall
            // by at most 0.9 either way.
            Assert.Equal(0.1f, Vector3.Dot(fromWall, wall.forward), 4);
            Assert.InRange(Mathf.Abs(Vector3.Dot(fromWall, wall.right)), 0f, 0.9f);
            Assert.NotEqual(new Vector3(0f, 0.8f, -0.9f), goal.position);
        }

        [Fact]
        public void RandomFourCylindersPermutesTheirPositions()
        {
            Play("CuatroParedesCuatroCilindros", "-randomMode", "-seed", "2");
            Vector3[] authored = { new Vector3(0.5f, 0.15f, 0.5f), new Vector3(-0.5f, 0.15f, 0.5f), new Vector3(-0.5f, 0.15f, -0.5f), new Vector3(0.5f, 0.15f, -0.5f) };
            Vector3[] now = Enumerable.Range(1, 4).Select(i => T("Cylinder" + i).position).ToArray();
            // Sorting both sets by x then z shows that the cylinders took the authored positions
            // in some order. The inequality below shows that the order changed.
            Assert.Equal(authored.OrderBy(v => v.x).ThenBy(v => v.z), now.OrderBy(v => v.x).ThenBy(v => v.z));
            Assert.NotEqual(authored, now);
        }

        [Fact]
        public void RandomBlockMovesAlongXAndStretchesItsWidth()
        {
            Play("DodgeBlock", "-randomMode", "-seed", "4");
            Transform block = T("Block");
            // The block's x is drawn in (0, 1] while its z stays 0. Its width along z is drawn
            // between 0.2 and 0.8, and its x scale stays 0.2.
            Assert.InRange(block.position.x, 0.0001f, 1f);
            Assert.Equal(0f, block.position.z);
            Assert.InRange(block.localScale.z, 0.2f, 0.8f);
            Assert.NotEqual(0.4f, block.localScale.z);
            Assert.Equal(0.2f, block.localScale.x);
        }

        [Fact]
        public void RandomParkingDistancePlacesSecondPostFromFirst()
        {
            Play("AparcamientoJusto", "-randomMode", "-seed", "6");
            // Post1 stays fixed and only Post2 moves, at a gap of 0.25 to 0.45 along x.
            Assert.Equal(new Vector3(-0.2f, 0.1f, 0f), T("Post1").position);
            float gap = T("Post2").position.x - T("Post1").position.x;
            Assert.InRange(gap, 0.25f, 0.45f);
            Assert.NotEqual(0.3f, gap, 4);
            Assert.Equal(0f, T("Post2").position.z);
        }

        [Fact]
        public void SlopeRandomHeightDrawsItsHeight()
        {
            Play("Rampa", "-randomMode", "-seed", "9");
            Vector3 slope = T("Slope5Degrees").localScale;
            // Only the slope's height is drawn, from 0.1 to 0.2; its width and length stay 0.6 and
            // 1.5.
            Assert.InRange(slope.y, 0.1f, 0.2f);
            Assert.NotEqual(0.13f, slope.y);
            Assert.Equal(new Vector3(0.6f, slope.y, 1.5f), slope);
        }

        [Fact]
        public void ResetSimReloadsAndRedrawsFromItsSeed()
        {
            // These boots record a reference floor for each seed. A reset with the same seed must
            // reproduce it, which shows that the draw depends only on the seed.
            Vector3 seven = FloorAfter("CuatroParedes", "-randomMode", "-seed", "7");
            Vector3 eight = FloorAfter("CuatroParedes", "-randomMode", "-seed", "8");
            Assert.NotEqual(seven, eight);
            using WsClient sim = new WsClient(_player.SimPort);
            Thread.Sleep(200);
            sim.Send("PASSWORD: REMOTE-SIM");
            Assert.Equal(seven, ResetSim(sim, 7));
            Assert.Equal(eight, ResetSim(sim, 8));
        }

        /// <summary>Sends RESET-SIM and runs frames until the world is reloaded and laid out.</summary>
        private Vector3 ResetSim(WsClient sim, int seed)
        {
            // Unity's overloaded == reports a destroyed object as null, so this reference turns
            // null once the reload has unloaded the old world.
            GameObject before = GameObject.Find("SceneController");
            sim.Command("RESET-SIM", new { seed = seed.ToString() });
            // Each poll runs one engine frame, and the wait fails with "no reload" if the 10000
            // limit passes first.
            Assert.True(PlayerRun.Until(() =>
            {
                EngineLoop.Frame();
                return before == null;
            }, 10000), "no reload");
            // After the reload, three frames let the new world draw and apply its layout before
            // the floor is read.
            Frames(3);
            return T("Terrain/Floor").localScale;
        }
    }
}
