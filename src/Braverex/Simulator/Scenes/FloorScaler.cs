/*
 * Every frame, the inspector scale is applied to the floor, and the floor texture tiling and the
 * four walls are fitted to the floor size. Changing the scale field, as the floor-size randomizer
 * does, therefore resizes the arena. Walls that are not assigned are skipped.
 */
using UnityEngine;

/// <summary>
///     Allows the configuration of the dimensions of the terrain of the scene.
/// </summary>
namespace Braverex.Simulator.Scenes
{
    public class FloorScaler : MonoBehaviour
    {
        public GameObject NorthWall;
        public GameObject SouthWall;
        public GameObject EastWall;
        public GameObject WestWall;
        public GameObject Floor;
        public Material FloorMaterial;
        public GameObject TerrainGameObject;
        /// <summary>
        /// This scale is written to the floor every frame; other components set it to resize the
        /// scene.
        /// </summary>
        public Vector3 scale;

        void Update()
        {
            // sharedMaterial is the material asset itself, so the tiling set below applies to
            // every renderer that shares it.
            FloorMaterial = Floor.GetComponent<MeshRenderer>().sharedMaterial;
            // This is the floor texture's height over its width; for example, a texture 512 wide
            // and 256 high gives 0.5.
            float textureRatioHeightOverWidth
                = (float)FloorMaterial.mainTexture.height
                  / (float)FloorMaterial.mainTexture.width;
            Vector3 terrainScale = base.gameObject.transform.localScale;
            Vector3 floorScale = Floor.transform.localScale;
            Vector3 terrainObjectScale = Vector3.one;
            if (TerrainGameObject!=null)
            {
                terrainObjectScale = TerrainGameObject.transform.localScale;
            }

            // Tiling is the floor scale over 10, times the optional terrain object's scale. For
            // example, floor scales x 20 and z 30 with a ratio of 0.5 and no terrain object give
            // (1, 3).
            FloorMaterial.mainTextureScale = new Vector2(
                textureRatioHeightOverWidth * floorScale.x / 10.0f * terrainObjectScale.x,
                floorScale.z / 10.0f * terrainObjectScale.z);

            // The sizes used below were read before this assignment, so a new scale reaches the
            // texture and walls on the following frame.
            Floor.transform.localScale = scale;
            if (NorthWall != null)
            {
                // The north and south walls go to minus and plus half of the floor's z scale times
                // the terrain's z scale, along x. For example, floor z 20 with terrain scale 1
                // puts them at x = -10 and x = 10. Both walls take the floor's x scale as their
                // length.
                NorthWall.transform.position = new Vector3(
                    -1.0f * floorScale.z * terrainScale.z / 2.0f,
                    NorthWall.transform.position.y,
                    NorthWall.transform.position.z);
                NorthWall.transform.localScale = new Vector3(
                    floorScale.x,
                    NorthWall.transform.localScale.y,
                    NorthWall.transform.localScale.z);
            }
            if (SouthWall != null)
            {
                SouthWall.transform.position = new Vector3(
                    floorScale.z * terrainScale.z / 2.0f,
                    SouthWall.transform.position.y,
                    SouthWall.transform.position.z);
                SouthWall.transform.localScale = new Vector3(
                    floorScale.x,
                    SouthWall.transform.localScale.y,
                    SouthWall.transform.localScale.z);
            }
            if (EastWall != null)
            {
                // The east and west walls go to plus and minus half of the floor's x scale times
                // the terrain's x scale, along z, and take the floor's z scale as their length.
                EastWall.transform.position = new Vector3(
                    EastWall.transform.position.x,
                    EastWall.transform.position.y,
                    floorScale.x * terrainScale.x / 2.0f);
                EastWall.transform.localScale = new Vector3(
                    floorScale.z,
                    EastWall.transform.localScale.y,
                    EastWall.transform.localScale.z);
            }
            if (WestWall != null)
            {
                WestWall.transform.position = new Vector3(
                    WestWall.transform.position.x,
                    WestWall.transform.position.y,
                    -1.0f * floorScale.x * terrainScale.x / 2.0f);
                WestWall.transform.localScale = new Vector3(
                    floorScale.z,
                    WestWall.transform.localScale.y,
                    WestWall.transform.localScale.z);
            }
        }
    }
}
