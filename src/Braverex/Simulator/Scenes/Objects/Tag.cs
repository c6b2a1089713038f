/*
 * A fiducial tag (ArUco marker) on a scene object, identified by its Id. ArUcoConfigurator sets
 * the id of every tag under an object, and the box pusher reads the id of the box it carries.
 * The face renderer shows the marker image of the id: ArucoTextures holds one image per id, so
 * its length is the number of ids. Start shows the id the tag has then; SetId changes both.
 */
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class Tag : MonoBehaviour
    {
        public int Id;
        public Renderer Face;
        public Texture2D[] ArucoTextures;

        void Start()
        {
            ShowFace();
        }

        public int GetId()
        {
            return Id;
        }

        public void SetId(int id)
        {
            Id = id;
            ShowFace();
        }

        public int GetTotalArucoIds()
        {
            return ArucoTextures.Length;
        }

        public Material GetFaceMaterial()
        {
            return Face.material;
        }

        private void ShowFace()
        {
            Face.material.mainTexture = ArucoTextures[Id];
        }
    }
}
