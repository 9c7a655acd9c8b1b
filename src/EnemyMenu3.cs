/*
 * Calls SM.instance.SetEnemy in Start, then copies SM.enemySprite entries 3, 7, 10 and 9 into six
 * images; unlike the other enemy menus, it has no weapon image.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnemyMenu3 : MonoBehaviour
{
    [SerializeField] Image headI, bodyI, hand1I, hand2I, foot1I, foot2I;
    void Start()
    {
        SM.instance.SetEnemy();
        Change();
    }

    public void Change()
    {
        headI.sprite = SM.enemySprite[3];
        bodyI.sprite = SM.enemySprite[7];
        hand1I.sprite = SM.enemySprite[10];
        hand2I.sprite = SM.enemySprite[10];
        foot1I.sprite = SM.enemySprite[9];
        foot2I.sprite = SM.enemySprite[9];
    }
}
