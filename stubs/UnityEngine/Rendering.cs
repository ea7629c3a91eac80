// Stand-in for the Unity engine's renderer and animation system: nothing is drawn. Colours,
// materials and the camera's size are only kept, and an animator only records its triggers.
using System.Collections.Generic;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public class TrailRenderer : Component
    {
        public Color startColor, endColor;
    }

    public class Light : Behaviour
    {
        public Color color;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    public class Animator : Component
    {
        public List<string> triggers = new List<string>();
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class Texture : Object
    {
    }

    public class RenderTexture : Texture
    {
    }

    public class Material : Object
    {
        Dictionary<string, float> thefloats = new Dictionary<string, float>();
        public Texture mainTexture;
        public void SetFloat(string name, float value) => thefloats[name] = value;
        public float GetFloat(string name) => thefloats.GetValueOrDefault(name);
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material material) { }
    }
}
