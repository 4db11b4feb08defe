// Stand-in for the UI kit (NGUI): the tweens the client uses (position, rotation, scale, colour).
using UnityEngine;

/// <summary>Moves the object's local (or world) position from <see cref="from"/> to <see cref="to"/>.</summary>
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace;

    public Vector3 value
    {
        get => worldSpace ? transform.position : transform.localPosition;
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) => value = from * (1f - factor) + to * factor;
}

/// <summary>Turns the object's local rotation from the <see cref="from"/> to the <see cref="to"/> Euler angles.</summary>
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;
    /// <summary>Turn along the shortest arc instead of lerping each angle.</summary>
    public bool quaternionLerp;

    public Quaternion value
    {
        get => transform.localRotation;
        set => transform.localRotation = value;
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = quaternionLerp
            ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor)
            : Quaternion.Euler(new Vector3(
                Mathf.Lerp(from.x, to.x, factor), Mathf.Lerp(from.y, to.y, factor), Mathf.Lerp(from.z, to.z, factor)));
    }
}

/// <summary>Scales the object from <see cref="from"/> to <see cref="to"/>.</summary>
public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value
    {
        get => transform.localScale;
        set => transform.localScale = value;
    }

    protected override void OnUpdate(float factor, bool isFinished) => value = from * (1f - factor) + to * factor;
}

/// <summary>Fades the colour of the object's widget (or its renderer's material) from <see cref="from"/> to <see cref="to"/>.</summary>
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    public Color value
    {
        get
        {
            var w = GetComponent<UIWidget>();
            if (w != null) return w.color;
            var r = GetComponent<Renderer>();
            return r != null && r.material != null ? r.material.color : Color.black;
        }
        set
        {
            var w = GetComponent<UIWidget>();
            if (w != null) { w.color = value; return; }
            var r = GetComponent<Renderer>();
            if (r != null && r.material != null) r.material.color = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) => value = Color.Lerp(from, to, factor);
}
