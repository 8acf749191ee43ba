/*
 * Acts as a holding scene. Other screens store a scene name in Loading.levelName and then load
 * this scene. Update waits until that scene reports full stream progress, then loads it after two
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
    public static int getLevelName;
    Rect wheelPosition;
    Vector2 wheelCenter;
    GUITexture menuScreenButtonStrip;
    GUITexture downStrip;
    float angle = 10.0f;
    Vector2 deltaPivot = Vector2.zero;

    Vector3 _homePos = new Vector3(0, 0.9f, 6);
    Vector3 _backPos = new Vector3(0, 0, 5);
    Vector3 _moreGamesPos = new Vector3(0.865f, 0.91f, 10);
    Vector3 _continuePos = new Vector3(0.82f, 0, 5);
    Vector3 _wheelPos = new Vector3(0.4f, 1.2f, 6);

    /// <summary>
    /// This field is static so it survives the scene change. It must be set before this scene
    /// loads, or the default names this scene itself.
    /// </summary>
    public static string levelName = "Loading";
    void Start()
    {
    }
    float min;
    void Update()
    {
        angle += 100f * Time.deltaTime;

        float load = Application.GetStreamProgressForLevel(levelName);

        if (min <= load)
        {
            min++;
        }

        // Once progress reports 1, the wait coroutine loads levelName after a two-second delay.
        if (Application.GetStreamProgressForLevel(levelName) == 1)
        {
            StartCoroutine(wait());
        }
        if (Input.GetMouseButtonDown(0))
        {
            MovingControls(Input.mousePosition);
        }
    }
    void MovingControls(Vector2 position)
    {
    }
    void OnGUI()
    {
        Matrix4x4 tmpMatrix = GUI.matrix;

        GUI.matrix = tmpMatrix;


    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2.0f);
        Application.LoadLevel(levelName);
    }

}
