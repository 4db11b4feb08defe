// Stand-in for the UI kit (NGUI): UITexture, a widget showing a whole texture (or part of it).
using UnityEngine;

/// <summary>Holds the texture, material and uv rectangle; nothing is drawn.</summary>
public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;
    [SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);

    public override Texture mainTexture
    {
        get => mTexture != null ? mTexture : (mMat != null ? mMat.mainTexture : null);
        set
        {
            if (mTexture == value) return;
            mTexture = value;
            MarkAsChanged();
        }
    }

    /// <summary>Part of the texture shown, in 0..1 texture coordinates.</summary>
    public Rect uvRect
    {
        get => mRect;
        set { if (mRect != value) { mRect = value; MarkAsChanged(); } }
    }

    public override string ToString() => "UITexture '" + (mainTexture != null ? mainTexture.name : "") + "'";
}
