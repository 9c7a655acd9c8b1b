// Stand-in for Unity's camera, sprites, audio and animator. Nothing is drawn or heard: sounds are
// printed by name, and the animator remembers the triggers it was given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float UnitsPerPixel => orthographicSize * 2 / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position +
            new Vector3((p.x - Screen.width / 2f) * UnitsPerPixel, (p.y - Screen.height / 2f) * UnitsPerPixel, p.z);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var d = p - transform.position;
            return new Vector3(d.x / UnitsPerPixel + Screen.width / 2f, d.y / UnitsPerPixel + Screen.height / 2f, d.z);
        }
    }

    public class Sprite : Object
    {
        /// <summary>Size in pixels, read from the PNG header; 100 pixels make one unit.</summary>
        public Vector2 pixels;

        internal static Sprite FromPng(string file)
        {
            var header = new byte[24];
            using (var s = File.OpenRead(file)) s.ReadExactly(header);
            int Int(int at) => header[at] << 24 | header[at + 1] << 16 | header[at + 2] << 8 | header[at + 3];
            return new Sprite { name = Path.GetFileNameWithoutExtension(file), pixels = new Vector2(Int(16), Int(20)) };
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);

        public Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                var px = sprite == null ? new Vector2(0, 0) : sprite.pixels;
                return new Bounds { size = new Vector3(Math.Abs(px.x / 100 * s.x), Math.Abs(px.y / 100 * s.y), 0) };
            }
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f, pitch = 1f;
        public AudioClip clip;

        public void PlayOneShot(AudioClip clip) => Console.WriteLine("[sound] " + clip?.name);
        public void Play() => Console.WriteLine("[music] " + clip?.name);
        /// <summary>
        /// This does nothing here, while Unity's Stop halts the clip started by Play.
        /// </summary>
        public void Stop() { }
    }

    public class Animator : Behaviour
    {
        [NonSerialized] public List<string> triggers = new List<string>();

        public void SetTrigger(string name) => triggers.Add(name);
    }
}
