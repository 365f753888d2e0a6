using UnityEngine;

public class LoadingBar_4 : MonoBehaviour
{
    /// <summary>
    /// A click repairs the bar when its content is gone.
    /// </summary>
    public void OnClick()
    {
        if (!transform.Find("Content").gameObject.activeSelf)
        {
            GetComponent<SmallBar>().OnRepaired();
        }
    }
}
