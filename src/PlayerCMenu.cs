using UnityEngine;

/// <summary>
/// Shows the chosen character and gun as UI images in the store or custom menu.
/// </summary>
public class PlayerCMenu : MonoBehaviour
{
    //--This script sets the visibility of player in custom / store menu.

    [SerializeField]
    UnityEngine.UI.Image headI, bodyI, eyesI, lfoot, rfoot, lhand, rhand, hat, item, weapon, bullet;

    void Start()
        {
            // The weapon sprites are refreshed before Change reads SM.weaponSprite.
            SM.instance.SetWeapon();
                                            Change();
        }
    
    
        //Change player skins.
    public void Change()
        {
            //Sets the image of limbs to player's limbs.
            //--Set Player limbs!
                headI.sprite = SM.playerSprite[1];
                // Uses the same sprite index layout as Player.Start. The feet share 4 and the
                // hands share 5.
                bodyI.sprite = SM.playerSprite[2];
                eyesI.sprite = SM.playerSprite[3];
                lfoot.sprite = SM.playerSprite[4];
                rfoot.sprite = SM.playerSprite[4];
                lhand.sprite = SM.playerSprite[5];
                rhand.sprite = SM.playerSprite[5];
                hat.sprite = SM.playerSprite[6];
                item.sprite = SM.playerSprite[7];
                    // Index 0 is the gun and index 1 is its bullet.
                    weapon.sprite = SM.weaponSprite[0];
                    bullet.sprite = SM.weaponSprite[1];
        }
    void Update()
        {
            
        }
}
