/*
 * Caches two label Texts found by child path on Awake, so SetLabels, which needs Awake to have run
 * first, can write one string to both.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageToggleBehaviour : MonoBehaviour
{
    /// <summary>
    /// To be cached
    /// </summary>
    private Text textOn;
    
    /// <summary>
    /// To be cached
    /// </summary>
    private Text textOff;

    void Awake()
    {
        // Transform.Find returns null for a path that doesn't exist, so GetComponent here would
        // then throw.
        this.textOn = this.transform.Find("Off/On/Text").GetComponent<Text>();
        this.textOff = this.transform.Find("Off/Text").GetComponent<Text>();
    }

    public void SetLabels(string text)
    {
        this.textOff.text = this.textOn.text = text;
    }
}
