// Stand-in for the UI kit (NGUI): SpringPanel, which glides a scrolled panel to a position over frames.
using UnityEngine;

/// <summary>
/// Moves the panel's local position toward <see cref="target"/> a little on each frame (faster for a larger
/// <see cref="strength"/>), shifting the clip offset the other way as scrolling does, and calls
/// <see cref="onFinished"/> once it arrives.
/// </summary>
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    UIPanel mPanel;
    UIScrollView mDrag;

    /// <summary>Starts (or retargets) the spring on the panel's object; onFinished is cleared.</summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        var sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    void Start()
    {
        mPanel = GetComponent<UIPanel>();
        mDrag = GetComponent<UIScrollView>();
    }

    void Update() => AdvanceTowardsTarget();

    void AdvanceTowardsTarget()
    {
        if (mPanel == null) mPanel = GetComponent<UIPanel>();
        if (mDrag == null) mDrag = GetComponent<UIScrollView>();
        Vector3 before = transform.localPosition;
        float t = 1f - (float)System.Math.Exp(-strength * Time.deltaTime);
        Vector3 after = Vector3.Lerp(before, target, t);
        bool arrived = (after - target).sqrMagnitude < 0.01f;
        if (arrived) after = target;

        Vector3 offset = after - before;
        transform.localPosition = after;
        if (mPanel != null)
        {
            Vector2 co = mPanel.clipOffset;
            co.x -= offset.x;
            co.y -= offset.y;
            mPanel.clipOffset = co;
        }
        if (mDrag != null) mDrag.UpdateScrollbars(false);

        if (arrived)
        {
            enabled = false;
            OnFinished handler = onFinished;
            handler?.Invoke();
        }
    }
}
