/*
 * Applies background sprites at start: SM.instance.SetBack runs first, then Change reads
 * SM.backSprite, putting element 0 on the back renderer and element 1 on all seven sky renderers.
 */
using UnityEngine;

public class BackIntro : MonoBehaviour
{
    [SerializeField] private SpriteRenderer back;
    [SerializeField] private SpriteRenderer sky;
    [SerializeField] private SpriteRenderer sky2;
    [SerializeField] private SpriteRenderer sky3;
    [SerializeField] private SpriteRenderer sky4;
    [SerializeField] private SpriteRenderer sky5;
    [SerializeField] private SpriteRenderer sky6;
    [SerializeField] private SpriteRenderer sky7;
    // Start is called before the first frame update
    void Start()
    {
        SM.instance.SetBack();
        Change();
    }

    /// <summary>
    /// Change is public, so it can be called again to reapply SM.backSprite without restarting the
    /// scene.
    /// </summary>
    public void Change() {
        back.sprite = SM.backSprite[0];
        sky.sprite = SM.backSprite[1];
        sky2.sprite = SM.backSprite[1];
        sky3.sprite = SM.backSprite[1];
        sky4.sprite = SM.backSprite[1];
        sky5.sprite = SM.backSprite[1];
        sky6.sprite = SM.backSprite[1];
        sky7.sprite = SM.backSprite[1];
    }
}
