/*
 * Puts the current skin on the base-scene figure at start. It looks each part up scene-wide by
 * name with GameObject.Find and uses the same sprite indices as Player: 1 to 7, with shared
 * sprites for the feet and for the hands, plus the gun from SM.weaponSprite[0].
 */
using UnityEngine;

public class PlayerMenu : MonoBehaviour
{
    //--This script sets the visibility of player in base.
    void Start()
    {
        //--Set Player limbs!
                                    GameObject.Find("Head").GetComponent<SpriteRenderer>().sprite = SM.playerSprite[1];
                                    GameObject.Find("Body").GetComponent<SpriteRenderer>().sprite = SM.playerSprite[2];
                                    GameObject.Find("Eyes").GetComponent<SpriteRenderer>().sprite = SM.playerSprite[3];
                                    GameObject.Find("LFoot").GetComponent<SpriteRenderer>().sprite = SM.playerSprite[4];
                                    GameObject.Find("RFoot").GetComponent<SpriteRenderer>().sprite = SM.playerSprite[4];
                                    GameObject.Find("LHand").GetComponent<SpriteRenderer>().sprite = SM.playerSprite[5];
                                    // A name or path missing from the scene makes Find return
                                    // null, and the GetComponent call then throws.
                                    GameObject.Find("Shooting/RHand").GetComponent<SpriteRenderer>().sprite = SM.playerSprite[5];
                                    GameObject.Find("Hat").GetComponent<SpriteRenderer>().sprite = SM.playerSprite[6];
                                    GameObject.Find("Item").GetComponent<SpriteRenderer>().sprite = SM.playerSprite[7];
                                    GameObject.Find("Shooting/RHand/Gun").GetComponent<SpriteRenderer>().sprite = SM.weaponSprite[0];
    }
    void Update()
    {
        
    }
}
