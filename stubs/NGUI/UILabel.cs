// Stand-in for the UI kit (NGUI): UILabel, a text widget.
using System;
using UnityEngine;

/// <summary>
/// Holds its text, font, size, colours and overflow rule. Nothing is drawn: the printed size is measured with a
/// fixed advance of half the font size per character and one font size per line, after the kit's colour/style
/// symbols are taken out, so the ResizeFreely / ResizeHeight overflow rules resize the widget as the kit does.
/// </summary>
public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    [SerializeField] string mText = "";
    [SerializeField] UnityEngine.Object mFont;
    [SerializeField] int mFontSize = 16;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
    [SerializeField] int mMaxLineCount;
    [SerializeField] Color mGradientTop = Color.white;

    public string text
    {
        get => mText;
        set
        {
            value = value ?? "";
            if (mText == value) return;
            mText = value;
            ProcessText();
            MarkAsChanged();
        }
    }

    /// <summary>The font: a bitmap <see cref="UIFont"/> or the engine's <see cref="Font"/>.</summary>
    public UnityEngine.Object ambigiousFont
    {
        get => mFont;
        set { if (mFont != value) { mFont = value; ProcessText(); MarkAsChanged(); } }
    }

    public int fontSize
    {
        get => mFontSize;
        set { value = Mathf.Clamp(value, 0, 256); if (mFontSize != value) { mFontSize = value; ProcessText(); MarkAsChanged(); } }
    }

    public Overflow overflowMethod
    {
        get => mOverflow;
        set { if (mOverflow != value) { mOverflow = value; ProcessText(); } }
    }
    public NGUIText.Alignment alignment
    {
        get => mAlignment;
        set { if (mAlignment != value) { mAlignment = value; MarkAsChanged(); } }
    }
    /// <summary>Most lines shown (0: any number).</summary>
    public int maxLineCount
    {
        get => mMaxLineCount;
        set { if (mMaxLineCount != value) { mMaxLineCount = Math.Max(value, 0); ProcessText(); } }
    }
    /// <summary>False limits the label to one line.</summary>
    public bool multiLine
    {
        get => mMaxLineCount != 1;
        set { if ((mMaxLineCount != 1) != value) { mMaxLineCount = value ? 0 : 1; ProcessText(); } }
    }

    /// <summary>Colour at the top of the text's gradient.</summary>
    public Color gradientTop { get => mGradientTop; set { if (mGradientTop != value) { mGradientTop = value; MarkAsChanged(); } } }

    /// <summary>Size of the text as laid out, in the label's pixels.</summary>
    public Vector2 printedSize
    {
        get
        {
            Measure(out float w, out float h, mOverflow == Overflow.ResizeFreely ? int.MaxValue : mWidth);
            return new Vector2(w, h);
        }
    }

    /// <summary>Text with the [rrggbb] / [-] / [b]... encoding symbols taken out (what the player reads).</summary>
    public string processedText => NGUIText.StripSymbols(mText);

    public override Material material
    {
        get
        {
            if (mMat != null) return mMat;
            if (mFont is UIFont uf) return uf.material;
            if (mFont is Font f) return f.material;
            return null;
        }
        set => mMat = value;
    }

    /// <summary>Resizes the widget when its overflow rule says the text decides its size.</summary>
    void ProcessText()
    {
        if (mOverflow == Overflow.ResizeFreely)
        {
            Measure(out float w, out float h, int.MaxValue);
            SetDimensions(Mathf.CeilToInt(w), Mathf.CeilToInt(h));
        }
        else if (mOverflow == Overflow.ResizeHeight)
        {
            Measure(out _, out float h, mWidth);
            SetDimensions(mWidth, Mathf.CeilToInt(h));
        }
    }

    void Measure(out float width, out float height, int wrapWidth)
    {
        string s = processedText;
        float advance = mFontSize * 0.5f;
        int lines = 0;
        float widest = 0f;
        foreach (string line in s.Split('\n'))
        {
            float lw = line.Length * advance;
            int wrapped = 1;
            if (wrapWidth != int.MaxValue && wrapWidth > 0 && lw > wrapWidth)
            {
                wrapped = Mathf.CeilToInt(lw / wrapWidth);
                lw = wrapWidth;
            }
            lines += wrapped;
            widest = Math.Max(widest, lw);
        }
        if (mMaxLineCount > 0 && lines > mMaxLineCount) lines = mMaxLineCount;
        width = s.Length == 0 ? 0f : widest;
        height = s.Length == 0 ? 0f : lines * mFontSize;
    }

    public override string ToString() => "UILabel '" + mText + "'";
}
