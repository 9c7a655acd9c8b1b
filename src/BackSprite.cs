using UnityEngine;

public class BackSprite : MonoBehaviour
{
    [SerializeField] private SpriteRenderer back;
    [SerializeField] private SpriteRenderer sky;

    // Start is called before the first frame update
    void Start()
    {
        SM.instance.SetBack();
        Change();
    }

    /// <summary>
    /// Same as BackIntro.Change with one sky; SM.backSprite needs at least two entries.
    /// </summary>
    public void Change() {
        back.sprite = SM.backSprite[0];
        sky.sprite = SM.backSprite[1];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
