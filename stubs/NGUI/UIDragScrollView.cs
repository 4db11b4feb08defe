// Stand-in for the UI kit (NGUI): UIDragScrollView, which lets a drag on an item scroll the view it sits in.
using UnityEngine;

/// <summary>Forwards the drag and press messages its object gets to <see cref="scrollView"/> (the nearest one above when unset).</summary>
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void OnEnable()
    {
        if (scrollView == null) scrollView = FindScrollView();
    }

    UIScrollView FindScrollView()
    {
        for (Transform t = transform; t != null; t = t.parent)
        {
            var sv = t.GetComponent<UIScrollView>();
            if (sv != null) return sv;
        }
        return null;
    }

    void OnPress(bool pressed)
    {
        if (scrollView == null) scrollView = FindScrollView();
        if (scrollView != null && scrollView.enabled) scrollView.Press(pressed);
    }

    void OnDrag(Vector2 delta)
    {
        if (scrollView != null && scrollView.enabled) scrollView.Drag(delta);
    }
}
