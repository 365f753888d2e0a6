using UnityEngine;

// 키보드, 마우스, 터치로 게임을 조작하는 것을 관리
public class PlayerManager : MonoBehaviour
{
    public static PlayerManager Instances;

    void Start()
    {
        Instances = this;
        
        // 매니저 초기화
        InitializeManager();
    }

    /// <summary>
    /// 매니저 초기화
    /// </summary>
    void InitializeManager()
    {
        // 씬이 바뀌어도 유지되도록함
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        // 최근 마우스 위치와 지금 마우스 위치를 받는다
        Getmpos();
        CheckClicking();
    }

    void CheckClicking()
    {
        // 마우스 클릭했는지 볼 때.
        Eachmpos((mpos, lmpos, i) =>
        {
            // A press starts when the slot was empty last frame and is filled now.
            if(mpos != epos && lmpos == epos)
            {
                GameObject clickedObject = Utility.GetObjectByMousePosition(mpos);

                // The z of 10 is the distance in front of the camera at which the screen point is
                // placed in the world.
                Vector3 worldPosition = GameManager.currentCamera.ScreenToWorldPoint(new Vector3(mpos.x, mpos.y, 10));

                if (clickedObject != null)
                    ClickedObjectDown(clickedObject, worldPosition);
            }

            // A release is when the slot was filled last frame and is empty now.
            if (mpos == epos && lmpos != epos)
            {
                GameObject clickedObject = Utility.GetObjectByMousePosition(lmpos);

                Vector3 worldPosition = GameManager.currentCamera.ScreenToWorldPoint(new Vector3(lmpos.x, lmpos.y, 10));

                if (clickedObject != null)
                    ClickedObjectUp(clickedObject, worldPosition);
            }
        });
    }

    void ClickedObjectDown(GameObject gameObject, Vector3 worldPosition)
    {
        if (GameManager.Instances.levelManager != null)
            GameManager.Instances.levelManager.ClickedObjectDown(gameObject, worldPosition);
    }

    void ClickedObjectUp(GameObject gameObject, Vector3 worldPosition)
    {
        if (GameManager.Instances.levelManager != null)
            GameManager.Instances.levelManager.ClickedObjectUp(gameObject, worldPosition);
    }

    // 각 마우스/터치 별로 실행하려는 함수
    public static void Eachmpos(System.Action<Vector2, Vector2, int> action)
    {
        for (int i = 0; i < mpos.Length; i++)
        {
            // 마우스 현재, 직전 상태를 동시에 전달
            action(mpos[i], lmpos[i], i);
        }
    }

    /// <summary>
    /// 마우스, 터치 위치 받기
    /// </summary>
    void Getmpos()
    {
        // 직전 마우스 위치를 저장한다
        for (int i = 0; i < mpos.Length; i++)
        {
            // Last frame's positions must be copied before the slots are reset below, or press and
            // release edges could never be detected.
            lmpos[i] = mpos[i];
        }

        // 일단 마우스 포지션을 epos로 고정하고, 눌린경우 그 위치로 바꿔준다
        for (int i = 0; i < mpos.Length; i++)
        {
            mpos[i] = epos;
        }

        // Touch 0 is written afterwards, so it overwrites the mouse in slot 0 when both are
        // active.
        if (Input.GetMouseButton(0))
        {
            mpos[0] = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }

        for (int i = 0; i < Input.touchCount; i++)
        {
            // Touches beyond the 20th are ignored.
            if (i >= mpos.Length)
                break;

            mpos[i] = Input.GetTouch(i).position;
        }
    }

    /// <summary>
    /// At most 20 simultaneous pointers are tracked. Slot 0 is shared by the mouse and the first
    /// touch.
    /// </summary>
    public static Vector2[] mpos = new Vector2[20];
    public static Vector2[] lmpos = new Vector2[20];

    /// <summary>
    /// Sentinel for an empty slot. A real press inside the screen never lands at (-10, -10), so
    /// comparing against it tells pressed from not pressed.
    /// </summary>
    public static Vector2 epos = new Vector2(-10, -10);
}
