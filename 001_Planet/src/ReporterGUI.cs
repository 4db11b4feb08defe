/*
 * Forwards each Unity OnGUI pass to the Reporter component on this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;


public class ReporterGUI : MonoBehaviour
{
    private Reporter reporter;
    private void Awake()
	{
        this.reporter = base.gameObject.GetComponent<Reporter>();
    }
    private void OnGUI()
	{
        this.reporter.OnGUIDraw();
    }

}
