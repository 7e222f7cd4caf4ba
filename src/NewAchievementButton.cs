/*
 * Keeps a marker hidden until any achievement counts as completed, checking once a second. Nothing
 * here hides it again, so once shown it stays visible.
 */
#pragma warning disable 618

using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class NewAchievementButton : MonoBehaviour
{
    public GameObject target;

    void Start () {
        target.SetActive(false);
        StartCoroutine(AchievementsAvail(1.0f));
    }


    IEnumerator AchievementsAvail(float delay)
    {
        if (AchievementsDatabase.Instance.totalAchievementsCompleted() > 0)
        {
            target.SetActive(true);
        }
        yield return new WaitForSeconds(delay);
        StartCoroutine(AchievementsAvail(1.0f));
    }
}
