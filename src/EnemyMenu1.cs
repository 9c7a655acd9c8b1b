/*
 * Fills seven UI images from fixed entries of SM.enemySprite, after Start first calls
 * SM.instance.SetEnemy; Change can be called again to reapply them.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyMenu1 : MonoBehaviour
{
    [SerializeField] Image headI, bodyI, hand1I, hand2I, foot1I, foot2I, weaponI;
    void Start()
    {
        SM.instance.SetEnemy();
        Change();
    }

    public void Change()
    {
        headI.sprite = SM.enemySprite[4];
        bodyI.sprite = SM.enemySprite[5];
        // Both hands take index 10 and both feet index 8.
        hand1I.sprite = SM.enemySprite[10];
        hand2I.sprite = SM.enemySprite[10];
        foot1I.sprite = SM.enemySprite[8];
        foot2I.sprite = SM.enemySprite[8];
        weaponI.sprite = SM.enemySprite[12];
    }
    void Update()
    {
        
    }
}
