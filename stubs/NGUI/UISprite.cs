// Stand-in for the UI kit (NGUI): UISprite, a widget showing a named sprite of an atlas.
using UnityEngine;

/// <summary>Holds the sprite name and atlas; nothing is drawn.</summary>
public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName = "";

    /// <summary>The atlas; a sprite without one (as made from a placeholder) uses the shared placeholder atlas.</summary>
    public UIAtlas atlas
    {
        get
        {
            if (mAtlas == null) mAtlas = UIAtlas.placeholder;
            return mAtlas;
        }
        set
        {
            if (mAtlas == value) return;
            mAtlas = value;
            MarkAsChanged();
        }
    }

    public string spriteName
    {
        get => mSpriteName;
        set
        {
            value = value ?? "";
            if (mSpriteName == value) return;
            mSpriteName = value;
            MarkAsChanged();
        }
    }

    /// <summary>The atlas's sprite data for the current name (null when the atlas has no such sprite).</summary>
    public UISpriteData GetAtlasSprite() => atlas != null ? atlas.GetSprite(mSpriteName) : null;

    public override Material material
    {
        get => mMat != null ? mMat : atlas?.spriteMaterial;
        set => mMat = value;
    }

    public override string ToString() => "UISprite '" + mSpriteName + "'";
}
