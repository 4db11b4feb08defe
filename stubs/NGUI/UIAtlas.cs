// Stand-in for the UI kit (NGUI): UIAtlas (a sprite sheet) and UISpriteData (one named sprite in it).
using System.Collections.Generic;
using UnityEngine;

/// <summary>One sprite of an atlas: its name and pixel rectangle.</summary>
[System.Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int x, y, width, height;
    public UISpriteData() { }
    public UISpriteData(string name) { this.name = name; }
}

/// <summary>
/// A sprite sheet. An atlas with an empty sprite list is a placeholder (the prefab's sheet is not here) and answers
/// every non-empty sprite name; one with sprites listed answers only those.
/// </summary>
public class UIAtlas : MonoBehaviour
{
    [SerializeField] Material material;
    [SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
    readonly Dictionary<string, UISpriteData> mAnswered = new Dictionary<string, UISpriteData>();

    public Material spriteMaterial
    {
        get => material ?? (material = new Material(Shader.Find("Unlit/Transparent Colored")));
        set => material = value;
    }
    public List<UISpriteData> spriteList { get => mSprites; set => mSprites = value ?? new List<UISpriteData>(); }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        if (mSprites.Count > 0)
        {
            foreach (var s in mSprites) if (s != null && s.name == name) return s;
            return null;
        }
        if (!mAnswered.TryGetValue(name, out var sp)) mAnswered[name] = sp = new UISpriteData(name);
        return sp;
    }

    /// <summary>The shared placeholder atlas given to sprites that have none (an asset outside the scene).</summary>
    internal static UIAtlas placeholder => Resources.Load<UIAtlas>("NGUI stand-in/Placeholder Atlas");
}
