using UnityEngine;

/// <summary>
/// The piece that a broken bar throws out; a click clears it away.
/// </summary>
public class Content4 : MonoBehaviour
{
    public void OnClick()
    {
        Destroy(gameObject);
    }
}
