using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 게임 시작과 레벨 전환을 관리
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instances;
    public static bool startedLevel;
    public static Camera currentCamera;

    public LevelManager levelManager;

    void Start()
    {
        Instances = this;

        // 씬이 바뀌어도 유지되도록함
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Called once when the current level is complete.
    /// </summary>
    public void OnLevelCompleted()
    {
        startedLevel = false;
        StartCoroutine("LoadNextLevel");
    }

    IEnumerator LoadNextLevel()
    {
        Color color = UIManager.Instances.transitColor;

        // The cover fades in over a second, the next scene loads, and the cover fades out again.
        for (float alpha = 0; alpha < 1; alpha += Time.deltaTime)
        {
            UIManager.Instances.transitCover.color = new Color(color.r, color.g, color.b, alpha);
            yield return null;
        }

        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

        for (float alpha = 1; alpha > 0; alpha -= Time.deltaTime)
        {
            UIManager.Instances.transitCover.color = new Color(color.r, color.g, color.b, alpha);
            yield return null;
        }
        UIManager.Instances.transitCover.color = new Color(color.r, color.g, color.b, 0);
    }
}
