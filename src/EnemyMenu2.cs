/*
 * Like EnemyMenu1, calls SM.instance.SetEnemy in Start, then copies fixed SM.enemySprite entries
 * into seven images: head 2, body 6, feet 9 and weapon 11.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnemyMenu2 : MonoBehaviour
{
    [SerializeField] Image headI, bodyI, hand1I, hand2I, foot1I, foot2I, weaponI;
    void Start()
    {
        SM.instance.SetEnemy();
        Change();
    }

    public void Change()
    {
        headI.sprite = SM.enemySprite[2];
        bodyI.sprite = SM.enemySprite[6];
        hand1I.sprite = SM.enemySprite[10];
        hand2I.sprite = SM.enemySprite[10];
        foot1I.sprite = SM.enemySprite[9];
        foot2I.sprite = SM.enemySprite[9];
        weaponI.sprite = SM.enemySprite[11];
    }

    void Update()
    {

    }
}
