// Stand-in for the Unity engine's components and assets. Nothing is drawn or heard: textures,
// sprites and clips are blank placeholders, and GUI keeps the last label it was given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }
	public class Shader : Object { }
	public class AudioClip : Object { }
	public class GUIStyle { }

	public class Material
	{
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Material material = new Material();
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop, mute;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>An orthographic camera centred on its position.</summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float x = (position.x / Screen.width * 2 - 1) * orthographicSize * Screen.width / Screen.height;
			float y = (position.y / Screen.height * 2 - 1) * orthographicSize;
			return transform.position + new Vector3(x, y, position.z);
		}
	}

	public class Collider2D : Component { }

	/// <summary>A box of size times the object's scale, centred on its position.</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D
	{
		/// <summary>Finds the collider under origin; only the zero direction, a point test, is used.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			foreach (GameObject go in Engine.objects) {
				BoxCollider2D box = go.GetComponent<BoxCollider2D>();
				if (box == null || !go.activeSelf) continue;
				Vector3 p = go.transform.position, s = go.transform.localScale;
				if (Math.Abs(origin.x - p.x) <= box.size.x * s.x / 2 && Math.Abs(origin.y - p.y) <= box.size.y * s.y / 2)
					return new RaycastHit2D { collider = box };
			}
			return new RaycastHit2D();
		}
	}

	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>The asset at path: a blank placeholder of the type asked for, the same one each time.</summary>
		public static Object Load(string path, Type systemTypeInstance) {
			if (!assets.TryGetValue(path, out Object asset)) {
				asset = assets[path] = (Object)Activator.CreateInstance(systemTypeInstance);
				asset.name = path;
			}
			return asset;
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static string lastLabel;
		public static void DrawTexture(Rect position, Texture image) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
		public static void Label(Rect position, string text, GUIStyle style) { lastLabel = text; }
	}
}
