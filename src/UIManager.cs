using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI,커서 을 관리
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager Instances;

    public Image transitCover;
    public Color transitColor;

    public GameObject cursor;

    public Sprite cursorOriginal;
    public Sprite cursorClicked;
    public Sprite cursorDragging;

    void Start()
    {
        Instances = this;
    }

    // Update is called once per frame
    void Update()
    {
        // 커서 오브젝트가 마우스 위치로 오도록 함
        Vector3 worldPosition = GameManager.currentCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));

        // The cursor sits at the same 10-unit depth that PlayerManager uses for world positions.
        cursor.transform.position = worldPosition;

        // 떄에 따른 커서 모양
        if (Input.GetMouseButtonDown(0))
        {
            // Down and Up are true only on the frame the button changes. A sprite set by
            // SetDragging therefore stays until the release resets it.
            cursor.GetComponent<SpriteRenderer>().sprite = cursorClicked;
        }
        if (Input.GetMouseButtonUp(0))
        {
            cursor.GetComponent<SpriteRenderer>().sprite = cursorOriginal;
        }
    }

    /// <summary>
    /// Level managers call this when an object is grabbed.
    /// </summary>
    public void SetDragging()
    {
        cursor.GetComponent<SpriteRenderer>().sprite = cursorDragging;
    }
}
