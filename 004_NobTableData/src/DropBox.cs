using UnityEngine;
using System.Collections;

/// <summary>
/// A reward box dropped by a dying monster: it pops up where the monster fell, flies to the
/// reward box counter of the dungeon UI and is counted there.
/// </summary>
public class DropBox : MonoBehaviour
{
    const float JUMP_TIME = 0.5f;
    const float FLY_TIME = 0.5f;

    int m_boxIndex;

    public void Init(int boxIndex)
    {
        m_boxIndex = boxIndex;
        gameObject.SetActive(false);
    }

    public void StartAppear(Vector3 pos)
    {
        gameObject.SetActive(true);
        transform.position = pos;
        StartCoroutine(Appear(pos));
    }

    IEnumerator Appear(Vector3 pos)
    {
        // A short hop up from the ground.
        for (float t = 0f; t < JUMP_TIME; t += Time.deltaTime)
        {
            transform.position = pos + Vector3.up * Mathf.Sin(t / JUMP_TIME * Mathf.PI);
            yield return null;
        }

        // The counter's screen point, placed at the box's own distance from the camera.
        DungeonManager dunManager = DungeonManager.Instance;
        Camera cam = dunManager.CamManager.GetCurCamera();
        Vector3 screenPos = dunManager.UIManager.GetDropBoxUIScreenPosition(m_boxIndex);
        screenPos.z = Vector3.Distance(cam.transform.position, pos);
        Vector3 targetPos = cam.ScreenToWorldPoint(screenPos);

        for (float t = 0f; t < FLY_TIME; t += Time.deltaTime)
        {
            transform.position = Vector3.Lerp(pos, targetPos, t / FLY_TIME);
            yield return null;
        }

        dunManager.UIManager.AddRewardBox(m_boxIndex, 1);
        Destroy(gameObject);
    }
}
