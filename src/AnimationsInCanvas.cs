using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public enum TypeAnimation
{
    SwipeImage,
    ImageFlashColor
}

/// <summary>
/// The base of the canvas animations: when enabled it sets both waits from the speeds, then starts
/// the coroutine that TypeAnim picks.
/// </summary>
public abstract class AnimationsInCanvas : MonoBehaviour
{
    public TypeAnimation TypeAnim;
    public Image Target;
    public Sprite[] ListSpriteSwipeImage;
    public Color BeginColor;
    public Color EndColor;
    public bool Loop;
    public bool RandomSpeed;
    public float SpeedBetweenAnim;
    public float SpeedPlayAnim;
    public float MinSpeedBetweenAnim;
    public float MaxSpeedBetweenAnim;
    public float MinSpeedPlayAnim;
    public float MaxSpeedPlayAnim;

    protected WaitForSeconds YI_SpeedBetweenAnim;
    protected WaitForSeconds YI_SpeedPlayAnim;

    protected abstract IEnumerator AnimSwipeImage();
    protected abstract IEnumerator AnimImageFlashColor();

    private void OnEnable()
    {
        YI_SpeedBetweenAnim = new WaitForSeconds(SpeedBetweenAnim);
        YI_SpeedPlayAnim = new WaitForSeconds(SpeedPlayAnim);
        StartCoroutine(TypeAnim == TypeAnimation.SwipeImage ? AnimSwipeImage() : AnimImageFlashColor());
    }
}
