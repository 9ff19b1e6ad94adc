/*
 * Overrides two image animations so that they keep running when the game is paused. The time scale
 * is read once at the start of each coroutine. If it is above zero, the waits use scaled
 * WaitForSeconds. If it is zero, they poll real time each frame, because a scaled wait would never
 * finish.
 */
using UnityEngine;
using System.Collections;

public class TutorialAnimations : AnimationsInCanvas
{

    protected override IEnumerator AnimSwipeImage()
    {
        float ts = Time.timeScale;
        float btwnTime = 0;
        float playTime = 0;
        do
        {
            // An empty sprite list ends the coroutine instead of indexing element 0.
            if (ListSpriteSwipeImage.Length == 0) break;
            if (RandomSpeed)
            {
                btwnTime = Random.Range(MinSpeedBetweenAnim, MaxSpeedBetweenAnim);
                playTime = Random.Range(MinSpeedPlayAnim, MaxSpeedPlayAnim);
                // Scaling by ts keeps the real wait equal to the random time: with ts 0.5 and
                // btwnTime 2, a 1-second scaled wait lasts 2 real seconds.
                YI_SpeedBetweenAnim = new WaitForSeconds(btwnTime * ts);
                YI_SpeedPlayAnim = new WaitForSeconds(playTime * ts);
            }
            Target.sprite = ListSpriteSwipeImage[0];

            if (ts > 0) { yield return YI_SpeedBetweenAnim; }
            else
            {
                // The inherited fixed duration is used here because the cached WaitForSeconds is
                // only used in scaled time.
                float pauseEndTime = Time.realtimeSinceStartup + ((RandomSpeed) ? btwnTime : SpeedBetweenAnim);
                while (Time.realtimeSinceStartup < pauseEndTime) yield return null;
            }

            // Element 0 is shown during the pause between passes, and the rest play in order, each
            // for the play duration.
            for (int i = 1; i < ListSpriteSwipeImage.Length; i++)
            {
                Target.sprite = ListSpriteSwipeImage[i];

                if (ts > 0) { yield return YI_SpeedPlayAnim; }
                else
                {
                    float pauseEndTime = Time.realtimeSinceStartup + ((RandomSpeed) ? playTime : SpeedPlayAnim);
                    while (Time.realtimeSinceStartup < pauseEndTime) yield return null;
                }
            }
        } while (Loop);
    }

    protected override IEnumerator AnimImageFlashColor()
    {
        float ts = Time.timeScale;
        float btwnTime = 0;
        float playTime = 0;
        // Loops until the coroutine is stopped: wait, show EndColor for the play time, then go
        // back to BeginColor.
        while (true)
        {
            if (RandomSpeed)
            {
                btwnTime = Random.Range(MinSpeedBetweenAnim, MaxSpeedBetweenAnim);
                playTime = Random.Range(MinSpeedPlayAnim, MaxSpeedPlayAnim);
                YI_SpeedBetweenAnim = new WaitForSeconds(btwnTime);
                YI_SpeedPlayAnim = new WaitForSeconds(playTime);
            }

            if (ts > 0) { yield return YI_SpeedBetweenAnim; }
            else
            {
                float pauseEndTime = Time.realtimeSinceStartup + ((RandomSpeed) ? btwnTime : SpeedBetweenAnim);
                while (Time.realtimeSinceStartup < pauseEndTime) yield return null;
            }

            Target.color = EndColor;

            if (ts > 0) { yield return YI_SpeedPlayAnim; }
            else
            {
                float pauseEndTime = Time.realtimeSinceStartup + ((RandomSpeed) ? playTime : SpeedPlayAnim);
                while (Time.realtimeSinceStartup < pauseEndTime) yield return null;
            }

            Target.color = BeginColor;
        }
    }
}
