/*
 * Sells five fixed bundles for diamonds and lets the menu equip owned players, backs and guns, all
 * by editing the shared DataController.instance state. Each PackageN checks and sets its own flag
 * in packagesBought, takes 10 diamonds, unlocks a hard-coded set of indices, hides its button,
 * then calls SaveData and MenuController.instance.SetValues. The Set methods act only on items
 * whose bought flag is already true; otherwise they play sound 1, the same sound used when
 * diamonds run short. SetGun uses two values stored earlier by SetGunImage and AudioType, so a
 * button should call those first.
 */
using UnityEngine;

public class PackagesManager : MonoBehaviour
{
    /// <summary>
    /// Indexed by the same package number as packagesBought, so it needs at least five entries:
    /// element 0 for Package1 through element 4 for Package5. A missing entry throws when that
    /// package is bought.
    /// </summary>
    public GameObject[] buttons;
    
    /// <summary>
    /// Gun image index kept between SetGunImage and SetGun; it stays 0 until SetGunImage is called.
    /// </summary>
    int gun;
    
    //--Package 1
    public void Package1()
    {
        // Package index, 0 here and 1 to 4 in the methods below; it selects both the
        // packagesBought flag and the button to hide.
        int i= 0;
        // A package already owned is ignored with no sound and no charge, so it can never be
        // bought twice.
        if(!DataController.instance.packagesBought[i])
        {
            // Exactly 10 diamonds is enough: 10 passes and leaves 0, while 9 falls to the else
            // branch and plays sound 1.
            if(DataController.instance.diamonds >=10)
            {
                          DataController.instance.diamonds -=10;
                                                DataController.instance.packagesBought[i] = true;
                                                buttons[i].SetActive(false);
                                                // Sound 0 marks a successful purchase; sound 1 in
                                                // the else branch marks a refused one.
                                                MenuController.instance.PlayChaChin(0);
                                                //Players

                                                 for (int x = 82; x <= 92; x++)
                        {
                            // Both loop bounds are inclusive, so players 82 through 92 are
                            // unlocked, eleven in all; any already owned are simply set true
                            // again.
                            DataController.instance.playersBought[x] = true;
                        }
                        //Weapons
                        DataController.instance.weaponsBought[44] = true;
                        // thingsBought rises by one per package, however many items the package
                        // holds.
                        DataController.instance.thingsBought ++;
                        DataController.instance.SaveData();
                                                MenuController.instance.SetValues();
            }else{MenuController.instance.PlayChaChin(1);}
        }
    }

    //--Package 2
    public void Package2()
    {
       int i= 1;
        if(!DataController.instance.packagesBought[i])
        {
            if(DataController.instance.diamonds >=10)
            {
                          DataController.instance.diamonds -=10;
                                                DataController.instance.packagesBought[i] = true;
                                                buttons[i].SetActive(false);
                                                MenuController.instance.PlayChaChin(0);
                                                //Players

                                                 for (int x = 93; x <= 101; x++)
                        {
                            // Players 93 through 101 inclusive, nine in all.
                            DataController.instance.playersBought[x] = true;
                        }
                        //Weapons
                        DataController.instance.weaponsBought[45] = true;
                        DataController.instance.thingsBought ++;
                        MenuController.instance.SetValues();
                        DataController.instance.SaveData();
            }else{MenuController.instance.PlayChaChin(1);}
        }
    }

    //--Package 3
    public void Package3()
    {
       int i= 2;
        if(!DataController.instance.packagesBought[i])
        {
            if(DataController.instance.diamonds >=10)
            {
                          DataController.instance.diamonds -=10;
                                                DataController.instance.packagesBought[i] = true;
                                                buttons[i].SetActive(false);
                                                MenuController.instance.PlayChaChin(0);
                                                //Players

                                                 for (int x = 102; x <= 109; x++)
                        {
                            // Players 102 through 109, eight in all; this package alone adds two
                            // weapons, 46 and 47.
                            DataController.instance.playersBought[x] = true;
                        }
                        //Weapons
                        DataController.instance.weaponsBought[46] = true;
                        DataController.instance.weaponsBought[47] = true;
                        DataController.instance.thingsBought ++;
                        MenuController.instance.SetValues();
                        DataController.instance.SaveData();
            }else{MenuController.instance.PlayChaChin(1);}
        }
    }

    //--Package 4
    public void Package4()
    {
       int i= 3;
        if(!DataController.instance.packagesBought[i])
        {
            if(DataController.instance.diamonds >=10)
            {
                          DataController.instance.diamonds -=10;
                                                DataController.instance.packagesBought[i] = true;
                                                buttons[i].SetActive(false);
                                                MenuController.instance.PlayChaChin(0);
                                                //Players

                                                 for (int x = 110; x <= 114; x++)
                        {
                            // Players 110 through 114, five in all; player 124 is added separately
                            // below.
                            DataController.instance.playersBought[x] = true;
                        }
                        //Weapons
                        DataController.instance.weaponsBought[48] = true;
                        //Back
                        DataController.instance.playersBought[124] = true;
                        // Only Package4 unlocks a back, index 14 in backsBought.
                        DataController.instance.backsBought[14] = true;
                        DataController.instance.thingsBought ++;
                        MenuController.instance.SetValues();
                        DataController.instance.SaveData();
            }else{MenuController.instance.PlayChaChin(1);}
        }
    }

    //--Package 5
    public void Package5()
    {
       int i= 4;
        if(!DataController.instance.packagesBought[i])
        {
            if(DataController.instance.diamonds >=10)
            {
                          DataController.instance.diamonds -=10;
                                                DataController.instance.packagesBought[i] = true;
                                                buttons[i].SetActive(false);
                                                MenuController.instance.PlayChaChin(0);
                                                //Players

                                                 for (int x = 115; x <= 123; x++)
                        {
                            // Players 115 through 123, nine in all. Together the five packages
                            // cover players 82 through 123 with no gap or overlap, plus 124 from
                            // Package4.
                            DataController.instance.playersBought[x] = true;
                        }
                        //Weapons
                        DataController.instance.weaponsBought[49] = true;
                        DataController.instance.thingsBought ++;
                        DataController.instance.SaveData();
                          MenuController.instance.SetValues();
            }else{MenuController.instance.PlayChaChin(1);}
        }
    }
    
    
    
     //--Set Player
    public void SetPlayer(int x)
    {
        // x is used directly as an index into playersBought, so it must lie within that array.
        // When the player is owned, the choice is stored in playerNumber and saved.
        if(DataController.instance.playersBought[x])
        {
            DataController.instance.playerNumber = x;
            DataController.instance.SaveData();
            // SM is updated only after playerNumber is set and saved, and the menu values are
            // refreshed last.
            SM.instance.SetPlayer();
            MenuController.instance.SetValues();
        }else{MenuController.instance.PlayChaChin(1);}
    }
    /// <summary>
    /// Set Back
    /// </summary>
    /// <param name="x"></param>
    public void SetBack(int x)
    {
       // Same flow as SetPlayer, but it uses backsBought, backNumber and SM.instance.SetBack.
       if(DataController.instance.backsBought[x])
        {
            DataController.instance.backNumber = x;
            DataController.instance.SaveData();
            SM.instance.SetBack();
            MenuController.instance.SetValues();
        }else{MenuController.instance.PlayChaChin(1);}
    }
    //--Set Gun Image
    /// <summary>
    /// X is the gun we set.
    /// </summary>
    /// <param name="x"></param>
    public void SetGunImage(int x)
    {
       // Only stores the index; nothing is shown until a later SetGun succeeds and passes it to
       // MenuController.SetGunImage.
       gun = x;
    }
    /// <summary>
    /// Sound type applied by the next successful SetGun; it is 1 if AudioType is never called.
    /// </summary>
    int audioType = 1;
    /// <summary>
    /// x is the number of the audio we want so set.
    /// </summary>
    public void AudioType(int x)
    {
        audioType = x;
    }//x is the number of audio clip.
    //x is the number o gun.
    public void SetGun(int x)
    {
        // An unowned gun leaves weaponNumber and gunType unchanged, and it plays sound 1.
        if(DataController.instance.weaponsBought[x])
        {
            DataController.instance.weaponNumber = x;
            // gunType comes from the last AudioType call, not from x, so the two stay matched only
            // if AudioType is called for the same gun before SetGun.
            DataController.instance.gunType = audioType;
            DataController.instance.SaveData();
            SM.instance.SetWeapon();
            MenuController.instance.SetValues();
            // Image index from the last SetGunImage call, or 0 if there was none.
            MenuController.instance.SetGunImage(gun);
        }else{MenuController.instance.PlayChaChin(1);}
    }
}
