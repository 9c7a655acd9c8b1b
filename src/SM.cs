/*
 * Loads every enemy, player, weapon, background and UI sprite set from Resources once in Awake,
 * then in Start picks one enemy, player, weapon and background set using the numbers that
 * DataController holds, and publishes each pick through a static array. The private fields are a
 * catalogue of all loaded sets. The public static fields such as enemySprite, playerSprite,
 * weaponSprite and backSprite hold the current picks, so other scripts can read them without a
 * reference to this component. Loading must finish before any Set method runs, and Unity's
 * Awake-before-Start order gives that within this object. Each Set method calls LoadData before it
 * reads its number, and because the methods are public they can be called again to publish a new
 * pick for one category.
 */
using UnityEngine;

/// <summary>
/// Works as a sprite registry. Each Sprite[] holds every sprite found under one Resources path, and
/// each Set method maps a stored integer onto one of those arrays. The case numbers are the
/// contract with whatever writes DataController's numbers, so renumbering a case changes which set
/// an existing saved value selects.
/// </summary>
public class SM : MonoBehaviour
{
    /// <summary>
    /// Points at the most recently awakened SM, because each Awake overwrites it. The static sprite
    /// arrays are shared by every instance either way.
    /// </summary>
    public static SM instance;

    /// <summary>
    /// Current enemy set, assigned by SetEnemy. Because the field is static it is shared by every
    /// script, and a scene load does not reset it.
    /// </summary>
    public static Sprite[] enemySprite;
    /// <summary>
    /// Current player set, assigned by SetPlayer. SetPlayer has no default branch, so a number that
    /// matches no case leaves this holding its earlier value, or null if nothing has assigned it
    /// yet.
    /// </summary>
    public static Sprite[] playerSprite;
    /// <summary>
    /// Filled directly in Awake. No Set method touches this field or the other two UI arrays, so
    /// they keep what Awake loaded.
    /// </summary>
    public static Sprite[] cloudsSprite;
    public static Sprite[] reloadSprite;
    public static Sprite[] cloudPowerUpSprite;
    /// <summary>
    /// Current weapon set, assigned by SetWeapon. Like playerSprite, it keeps its previous value
    /// when the stored number matches no case.
    /// </summary>
    public static Sprite[] weaponSprite;
    /// <summary>
    /// Current background set, assigned by SetBack. It keeps its previous value for any number
    /// outside 0 to 14.
    /// </summary>
    public static Sprite[] backSprite;
    /// <summary>
    /// dojoBG and forestBGN are static, unlike the other backgrounds, so scripts can reach these
    /// two sets directly as well as through backSprite when one of them is selected.
    /// </summary>
    public static Sprite[] dojoBG;
    public static Sprite[] forestBGN;


    /// <summary>
    /// Private enemy catalogue, with each field loaded from a folder under Enemies. SetEnemy
    /// assigns one of these references to enemySprite, which shares the same array object rather
    /// than copying it.
    /// </summary>
    private Sprite[] enemyJoe;
    private Sprite[] enemyAlien;
    /// <summary>
    /// Public static, unlike the other enemy sets, so other scripts can read it whatever the
    /// current enemy pick is.
    /// </summary>
    public static Sprite[] enemyGreenZombie;
    private Sprite[] enemyHitler;
    private Sprite[] fmi;
    private Sprite[] enemyBaby;
    private Sprite[] enemyNerd;
    private Sprite[] enemySkeleton;
    private Sprite[] enemyRobot;
    private Sprite[] enemyViking;
    private Sprite[] enemyWhite;
    private Sprite[] enemyCientific;
    private Sprite[] enemyWestern;
    private Sprite[] enemyDrunk;
    private Sprite[] enemyNaked;
    private Sprite[] fatEnemy;
    private Sprite[] enemyVampires;
    private Sprite[] enemyOffice;
    private Sprite[] enemyBaseball;
    private Sprite[] enemyPirate;
    private Sprite[] enemyClowns;
    private Sprite[] error201;
    private Sprite[] enemyPolice;
    private Sprite[] enemyFootball;
    private Sprite[] enemySilver;
    private Sprite[] enemyRangers;
    private Sprite[] enemyBasketball;
    private Sprite[] enemyBlueZombies;
    private Sprite[] enemyGold;
    private Sprite[] enemyKnights;
    private Sprite[] enemyDiamond;

    /// <summary>
    /// Player catalogue. Each field is loaded from a folder under Player and can be reached from
    /// outside only after SetPlayer assigns its reference to playerSprite.
    /// </summary>
    private Sprite[] basicJoe;
    private Sprite[] babyJoe;
    private Sprite[] baseballJoe;
    private Sprite[] cowboyJoe;
    private Sprite[] santa;
    private Sprite[] mexicanJoe;
    private Sprite[] ninjaJoe;
    private Sprite[] nerdJoe;
    private Sprite[] skeletonJoe;
    private Sprite[] snowman;
    private Sprite[] hitler;
    private Sprite[] joePoter;
    private Sprite[] agentJoe;
    private Sprite[] nwordJoe;
    private Sprite[] nakedJoe;
    private Sprite[] vampire;
    private Sprite[] viking;
    private Sprite[] lincoln;
    private Sprite[] captainJoe;
    private Sprite[] ironJoe;
    private Sprite[] knight;
    private Sprite[] batJoe;
    private Sprite[] walterBlack;
    private Sprite[] soldierJoe;
    private Sprite[] joeku;
    private Sprite[] captainMexico;
    private Sprite[] astronaut;
    private Sprite[] cop;
    private Sprite[] basketballJoe;
    private Sprite[] elJoe;
    private Sprite[] superJoe;
    private Sprite[] zombieJoe;
    private Sprite[] roboJoe;
    private Sprite[] michaelJoe;
    private Sprite[] auronPlay;
    private Sprite[] reyPalomo;
    private Sprite[] drunkJoe;
    private Sprite[] footballJoe;
    private Sprite[] majorJoe;
    private Sprite[] spiderJoe;
    private Sprite[] joetta;
    private Sprite[] gladiator;
    private Sprite[] joeuto;
    private Sprite[] jaske;
    private Sprite[] jojoe;
    private Sprite[] oldJoe;
    private Sprite[] joelverine;
    private Sprite[] jiss;
    private Sprite[] silverJoe;
    private Sprite[] joeWick;
    private Sprite[] joessi;
    private Sprite[] joenaldo;
    private Sprite[] cientific;
    private Sprite[] joeSparrow;
    private Sprite[] joenator;
    private Sprite[] darthJoe;
    private Sprite[] joePool;
    private Sprite[] joetos;
    private Sprite[] juffy;
    private Sprite[] jezzer;
    private Sprite[] powerJoe;
    private Sprite[] joeSanchez;
    private Sprite[] joeSmith;
    private Sprite[] jeren;
    private Sprite[] joekar;
    private Sprite[] jecoboy;
    private Sprite[] goldJoe;
    private Sprite[] joePunch;
    private Sprite[] joelmo;
    private Sprite[] jod;
    private Sprite[] joeKing;
    private Sprite[] jinn;
    private Sprite[] joeSimpson;
    private Sprite[] invisible;
    private Sprite[] hitlerSkull;
    private Sprite[] aztecaJoe;
    private Sprite[] joerique;
    private Sprite[] jeto;
    private Sprite[] diamondJoe;
    private Sprite[] joeSnow;
    private Sprite[] maryanerys;
    private Sprite[] joeBunny;

    /// <summary>
    /// Weapon catalogue, with each field loaded from a folder under Weapon and selected by
    /// SetWeapon.
    /// </summary>
    private Sprite[] clockGun;
    private Sprite[] bananaGun;
    private Sprite[] baseBall;
    private Sprite[] throwingKnife;
    private Sprite[] shotgun;
    private Sprite[] footBall;
    private Sprite[] shuriken;
    private Sprite[] wizardGun;
    private Sprite[] pencil;
    private Sprite[] redPower;
    private Sprite[] greenPower;
    private Sprite[] throwingCard;
    private Sprite[] whitePower;
    private Sprite[] yellowPower;
    private Sprite[] uzi;
    private Sprite[] hearts;
    private Sprite[] rifle;
    private Sprite[] sniper;
    private Sprite[] energyBall;
    private Sprite[] ulera;
    private Sprite[] bottle;
    private Sprite[] snowball;
    private Sprite[] can;
    private Sprite[] soccerBall;
    private Sprite[] syringe;
    private Sprite[] crossBow;
    private Sprite[] fire;
    private Sprite[] ice;
    private Sprite[] waterBottle;
    private Sprite[] toyGun;
    private Sprite[] silverGun;
    private Sprite[] rayGun;
    private Sprite[] bow;
    private Sprite[] coin;
    private Sprite[] spear;
    private Sprite[] batarang;
    private Sprite[] goldGun;
    private Sprite[] joeHa;
    private Sprite[] money;
    private Sprite[] beer;
    private Sprite[] revolver;
    private Sprite[] diamonGun;
    private Sprite[] nothing;
    private Sprite[] diamond;
    /// <summary>
    /// From here to kunai the declarations mix further player sets, weapon sets such as mjolnir,
    /// trident and bigBang, and the namecBG background. A field's category comes from the folder
    /// Awake loads it from and the Set method that selects it, not from where it is declared.
    /// </summary>
    private Sprite[] avatarJoe;
    private Sprite[] heyJoe;
    private Sprite[] joeAvatarState;
    private Sprite[] joePhantom;
    private Sprite[] joePhantomN;
    private Sprite[] joeTurner;
    private Sprite[] joelitos;
    private Sprite[] joemmy;
    private Sprite[] joesmo;
    private Sprite[] juko;
    private Sprite[] maryanda;
    private Sprite[] magicWand;
    private Sprite[] antJoe;
    private Sprite[] blackMary;
    private Sprite[] drJoe;
    private Sprite[] jhor;
    private Sprite[] joePanther;
    private Sprite[] jrax;
    private Sprite[] jroot;
    private Sprite[] julk;
    private Sprite[] starJoe;
    private Sprite[] mjolnir;
    private Sprite[] aquaJoe;
    private Sprite[] cyborg;
    private Sprite[] fastJoe;
    private Sprite[] greenjoe;
    private Sprite[] jazam;
    private Sprite[] jobin;
    private Sprite[] joeArrow;
    private Sprite[] lighting;
    private Sprite[] trident;
    private Sprite[] wonderMary;
    private Sprite[] joettaSSG;
    private Sprite[] johan;
    private Sprite[] jokuSSJ;
    private Sprite[] jokuSSJG;
    private Sprite[] jokuSSJGW;
    private Sprite[] jokuSSJ4;
    private Sprite[] bigBang;
    /// <summary>
    /// A background despite its place among player and weapon fields. It is loaded from Back/NameBG
    /// and selected by SetBack as index 14.
    /// </summary>
    private Sprite[] namecBG;
    private Sprite[] jan;
    private Sprite[] jenos;
    private Sprite[] jodoroki;
    private Sprite[] joekashi;
    private Sprite[] joeutoState;
    private Sprite[] joriya;
    private Sprite[] jachan;
    private Sprite[] jeliodas;
    private Sprite[] joescanor;
    private Sprite[] kunai;


    /// <summary>
    /// Background catalogue. Each scene with a counterpart ending in N has that counterpart loaded
    /// from its own folder, and SetBack gives each pair adjacent indices, plain versions on even
    /// numbers and N versions on odd numbers from 0 to 11.
    /// </summary>
    private Sprite[] houseBG;
    private Sprite[] houseBGN;
    private Sprite[] forestBG;
    /// <summary>
    /// Public static like dojoBG and forestBGN, so it can be read directly as well as through
    /// backSprite when SetBack picks 13.
    /// </summary>
    public static Sprite[] graveyard;
    private Sprite[] desertBG;
    private Sprite[] desertBGN;
    private Sprite[] bar;
    private Sprite[] barN;
    private Sprite[] footballField;
    private Sprite[] footballFieldN;
    private Sprite[] snowBG;
    private Sprite[] snowBGN;

    /// <summary>
    /// Each of these four holds the number its Set method last read from DataController, even when
    /// that number matched no case.
    /// </summary>
    private int enemyNumber;
    private int playerNumber;
    private int weaponNumber;
    private int backNumber;

    /// <summary>
    /// Unity runs this before Start, so every catalogue array and the three UI arrays are populated
    /// before the Set methods index into them. Resources.LoadAll returns an empty array when a path
    /// holds no sprites, so such a path yields an empty set here rather than an exception.
    /// </summary>
    void Awake()
    {
        // Assigned before any loading so the static reference is already in place for scripts that
        // run after this Awake.
        instance = this;

        // The UI sets go straight into their public static fields because nothing chooses between
        // alternatives for them.
        reloadSprite = Resources.LoadAll<Sprite>("UI/Reload");
        cloudsSprite = Resources.LoadAll<Sprite>("UI/Clouds");
        cloudPowerUpSprite = Resources.LoadAll<Sprite>("UI/CloudsPowerUP");


        // Each path is relative to a Resources folder. Every Sprite found at that path, including
        // all slices of a sliced texture, ends up in one array.
        enemyJoe = Resources.LoadAll<Sprite>("Enemies/Enemy Joe");
        enemyAlien = Resources.LoadAll<Sprite>("Enemies/Enemy Alien");
        // Loaded straight into the public static field, so it is filled whether or not SetEnemy
        // ever chooses it.
        enemyGreenZombie = Resources.LoadAll<Sprite>("Enemies/Green Zombies");
        enemyHitler = Resources.LoadAll<Sprite>("Enemies/Hitler Enemy");
        fmi = Resources.LoadAll<Sprite>("Enemies/FMI");
        enemyBaby = Resources.LoadAll<Sprite>("Enemies/Enemy Baby");
        enemyNerd = Resources.LoadAll<Sprite>("Enemies/Nerds Enemy");
        enemySkeleton = Resources.LoadAll<Sprite>("Enemies/Skeleton Enemy");
        enemyRobot = Resources.LoadAll<Sprite>("Enemies/Enemy Robots");
        enemyViking = Resources.LoadAll<Sprite>("Enemies/Enemy Vikings");
        enemyWhite = Resources.LoadAll<Sprite>("Enemies/WHite");
        enemyCientific = Resources.LoadAll<Sprite>("Enemies/Enemy Scientific");
        enemyWestern = Resources.LoadAll<Sprite>("Enemies/Enemy Western");
        enemyDrunk = Resources.LoadAll<Sprite>("Enemies/Enemy Drunk");
        enemyNaked = Resources.LoadAll<Sprite>("Enemies/Enemy Naked");
        fatEnemy = Resources.LoadAll<Sprite>("Enemies/Fat Enemy");
        enemyVampires = Resources.LoadAll<Sprite>("Enemies/Enemy Vampires");
        enemyOffice = Resources.LoadAll<Sprite>("Enemies/Enemy Office");
        enemyBaseball = Resources.LoadAll<Sprite>("Enemies/Enemy Baseball");
        enemyPirate = Resources.LoadAll<Sprite>("Enemies/Enemy Pirate");
        enemyClowns = Resources.LoadAll<Sprite>("Enemies/Enemy Clowns");
        error201 = Resources.LoadAll<Sprite>("Enemies/Error 201");
        enemyPolice = Resources.LoadAll<Sprite>("Enemies/Enemy Police");
        enemyFootball = Resources.LoadAll<Sprite>("Enemies/Enemy Football");
        enemySilver = Resources.LoadAll<Sprite>("Enemies/Enemy Silver");
        enemyRangers = Resources.LoadAll<Sprite>("Enemies/Enemy Rangers");
        enemyBasketball = Resources.LoadAll<Sprite>("Enemies/Enemy Basketball");
        enemyBlueZombies = Resources.LoadAll<Sprite>("Enemies/Blue Zombies");
        enemyGold = Resources.LoadAll<Sprite>("Enemies/Enemy Gold");
        enemyKnights = Resources.LoadAll<Sprite>("Enemies/Enemy Knights");
        enemyDiamond = Resources.LoadAll<Sprite>("Enemies/Enemy Diamond");


        // The index each player set gets is fixed by the cases in SetPlayer, not by this load
        // order. For example, baseballJoe loads third but is selected by 4.
        basicJoe = Resources.LoadAll<Sprite>("Player/Basic Joe");
        babyJoe = Resources.LoadAll<Sprite>("Player/Baby Joe");
        baseballJoe = Resources.LoadAll<Sprite>("Player/Baseball Joe");
        cowboyJoe = Resources.LoadAll<Sprite>("Player/Cowboy Joe");
        santa = Resources.LoadAll<Sprite>("Player/Santa Joe");
        mexicanJoe = Resources.LoadAll<Sprite>("Player/Mexican Joe");
        nerdJoe = Resources.LoadAll<Sprite>("Player/Nerd Joe");
        ninjaJoe = Resources.LoadAll<Sprite>("Player/Ninja Joe");
        skeletonJoe = Resources.LoadAll<Sprite>("Player/Skeleton Joe");
        snowman = Resources.LoadAll<Sprite>("Player/SnowMan");
        hitler = Resources.LoadAll<Sprite>("Player/Hitler");
        joePoter = Resources.LoadAll<Sprite>("Player/Joe Potter");
        agentJoe = Resources.LoadAll<Sprite>("Player/Agent Joe");
        nwordJoe = Resources.LoadAll<Sprite>("Player/Nword Joe");
        nakedJoe = Resources.LoadAll<Sprite>("Player/Naked Joe");
        vampire = Resources.LoadAll<Sprite>("Player/Vampire Joe");
        viking = Resources.LoadAll<Sprite>("Player/Viking");
        lincoln = Resources.LoadAll<Sprite>("Player/Joe Lincon");
        captainJoe = Resources.LoadAll<Sprite>("Player/Captain Joe");
        ironJoe = Resources.LoadAll<Sprite>("Player/Iron Joe");
        knight = Resources.LoadAll<Sprite>("Player/Knight");
        batJoe = Resources.LoadAll<Sprite>("Player/BatMan Joe");
        walterBlack = Resources.LoadAll<Sprite>("Player/Walter Black");
        soldierJoe = Resources.LoadAll<Sprite>("Player/Soldier Joe");
        joeku = Resources.LoadAll<Sprite>("Player/Joku");
        captainMexico = Resources.LoadAll<Sprite>("Player/Captain Mexico");
        astronaut = Resources.LoadAll<Sprite>("Player/Astronaut");
        cop = Resources.LoadAll<Sprite>("Player/COP");
        basketballJoe = Resources.LoadAll<Sprite>("Player/BasketBall Joe");
        elJoe = Resources.LoadAll<Sprite>("Player/El Joe");
        superJoe = Resources.LoadAll<Sprite>("Player/Super Joe");
        zombieJoe = Resources.LoadAll<Sprite>("Player/Zombie Joe");
        roboJoe = Resources.LoadAll<Sprite>("Player/Robo Joe");
        michaelJoe = Resources.LoadAll<Sprite>("Player/Michael Joe");
        auronPlay = Resources.LoadAll<Sprite>("Player/Auron Play");
        reyPalomo = Resources.LoadAll<Sprite>("Player/Rey Palomo");
        drunkJoe = Resources.LoadAll<Sprite>("Player/Drunk Joe");
        footballJoe = Resources.LoadAll<Sprite>("Player/Football Joe");
        majorJoe = Resources.LoadAll<Sprite>("Player/Major Joe");
        spiderJoe = Resources.LoadAll<Sprite>("Player/SpiderJoe");
        joetta = Resources.LoadAll<Sprite>("Player/Joetta");
        gladiator = Resources.LoadAll<Sprite>("Player/Gladiador");
        joeuto = Resources.LoadAll<Sprite>("Player/Joeuto");
        jaske = Resources.LoadAll<Sprite>("Player/Joske");
        jojoe = Resources.LoadAll<Sprite>("Player/JoJoe");
        oldJoe = Resources.LoadAll<Sprite>("Player/Old Joe");
        joelverine = Resources.LoadAll<Sprite>("Player/Joelverine");
        jiss = Resources.LoadAll<Sprite>("Player/Jiss");
        silverJoe = Resources.LoadAll<Sprite>("Player/Silver Joe");
        joeWick = Resources.LoadAll<Sprite>("Player/Joe Wick");
        joessi = Resources.LoadAll<Sprite>("Player/Joessi");
        joenaldo = Resources.LoadAll<Sprite>("Player/Joenaldo");
        cientific = Resources.LoadAll<Sprite>("Player/Scientist");
        joeSparrow = Resources.LoadAll<Sprite>("Player/Joe Sparrow");
        joenator = Resources.LoadAll<Sprite>("Player/Joenator");
        darthJoe = Resources.LoadAll<Sprite>("Player/Darth Joe");
        joePool = Resources.LoadAll<Sprite>("Player/JoePool");
        joetos = Resources.LoadAll<Sprite>("Player/Joetos");
        juffy = Resources.LoadAll<Sprite>("Player/Juffy");
        jezzer = Resources.LoadAll<Sprite>("Player/Jezzer");
        powerJoe = Resources.LoadAll<Sprite>("Player/Power Joe");
        joeSanchez = Resources.LoadAll<Sprite>("Player/Joe Sanchez");
        joeSmith = Resources.LoadAll<Sprite>("Player/Joe Smith");
        jeren = Resources.LoadAll<Sprite>("Player/Jeren");
        joekar = Resources.LoadAll<Sprite>("Player/Jokar");
        jecoboy = Resources.LoadAll<Sprite>("Player/Jecoboy");
        goldJoe = Resources.LoadAll<Sprite>("Player/Gold Joe");
        joePunch = Resources.LoadAll<Sprite>("Player/Joe Punch");
        joelmo = Resources.LoadAll<Sprite>("Player/Joelmo");
        jod = Resources.LoadAll<Sprite>("Player/Jod");
        joeKing = Resources.LoadAll<Sprite>("Player/Joe King");
        jinn = Resources.LoadAll<Sprite>("Player/Jinn");
        joeSimpson = Resources.LoadAll<Sprite>("Player/Joe Simpson");
        invisible = Resources.LoadAll<Sprite>("Player/Invisible");
        hitlerSkull = Resources.LoadAll<Sprite>("Player/Hitler Skull");
        aztecaJoe = Resources.LoadAll<Sprite>("Player/Azteca Joe");
        joerique = Resources.LoadAll<Sprite>("Player/Joerique");
        jeto = Resources.LoadAll<Sprite>("Player/Jeto");
        diamondJoe = Resources.LoadAll<Sprite>("Player/Diamond Joe");
        joeBunny = Resources.LoadAll<Sprite>("Player/Joe Bunny");
        maryanerys = Resources.LoadAll<Sprite>("Player/Maryanerys");
        joeSnow = Resources.LoadAll<Sprite>("Player/Diamond Joe");
        avatarJoe = Resources.LoadAll<Sprite>("Player/Avatar Joe");
        heyJoe = Resources.LoadAll<Sprite>("Player/Hey Joe");
        joeAvatarState = Resources.LoadAll<Sprite>("Player/Joe Avatar State");
        joePhantom = Resources.LoadAll<Sprite>("Player/Joe Phantom");
        joePhantomN = Resources.LoadAll<Sprite>("Player/Joe Phantom Normal");
        joeTurner = Resources.LoadAll<Sprite>("Player/Joe Turner");
        joelitos = Resources.LoadAll<Sprite>("Player/Joelitos");
        joemmy = Resources.LoadAll<Sprite>("Player/Joemmy");
        joesmo = Resources.LoadAll<Sprite>("Player/Joesmo");
        juko = Resources.LoadAll<Sprite>("Player/Juko");
        maryanda = Resources.LoadAll<Sprite>("Player/Maryanda");
        joeSnow = Resources.LoadAll<Sprite>("Player/JoeSnow");
        antJoe = Resources.LoadAll<Sprite>("Player/Ant Joe");
        blackMary = Resources.LoadAll<Sprite>("Player/Black Mary");
        drJoe = Resources.LoadAll<Sprite>("Player/Dr. Joe");
        jhor = Resources.LoadAll<Sprite>("Player/Jhor");
        joePanther = Resources.LoadAll<Sprite>("Player/Joe Panther");
        jrax = Resources.LoadAll<Sprite>("Player/Jrax");
        jroot = Resources.LoadAll<Sprite>("Player/Jroot");
        julk = Resources.LoadAll<Sprite>("Player/Julk");
        starJoe = Resources.LoadAll<Sprite>("Player/Star Joe");
        aquaJoe = Resources.LoadAll<Sprite>("Player/AquaJoe");
        cyborg = Resources.LoadAll<Sprite>("Player/Cyborg Joe");
        fastJoe = Resources.LoadAll<Sprite>("Player/Fast Joe");
        greenjoe = Resources.LoadAll<Sprite>("Player/Green Joe");
        jazam = Resources.LoadAll<Sprite>("Player/Jazam");
        jobin = Resources.LoadAll<Sprite>("Player/Jobin");
        joeArrow = Resources.LoadAll<Sprite>("Player/Joe Arrow");
        wonderMary = Resources.LoadAll<Sprite>("Player/Wonder Mary");
        joettaSSG = Resources.LoadAll<Sprite>("Player/Joetta SSG");
        johan = Resources.LoadAll<Sprite>("Player/Johan");
        jokuSSJ = Resources.LoadAll<Sprite>("Player/Joku SSJ");
        jokuSSJ4 = Resources.LoadAll<Sprite>("Player/Joku SSJ4");
        jokuSSJG = Resources.LoadAll<Sprite>("Player/Joku SSJG");
        // Loaded last of its group but selected by SetPlayer as 124, the highest player number,
        // while its neighbours use 112 to 114.
        jokuSSJGW = Resources.LoadAll<Sprite>("Player/Joku SSJG W");
        jan = Resources.LoadAll<Sprite>("Player/Jan");
        jenos = Resources.LoadAll<Sprite>("Player/Jenos");
        jodoroki = Resources.LoadAll<Sprite>("Player/Jodoroki");
        joekashi = Resources.LoadAll<Sprite>("Player/Joekashi");
        joeutoState = Resources.LoadAll<Sprite>("Player/Joeuto State");
        joriya = Resources.LoadAll<Sprite>("Player/Joriya");
        jachan = Resources.LoadAll<Sprite>("Player/Jachan");
        jeliodas = Resources.LoadAll<Sprite>("Player/Jeliodas");
        joescanor = Resources.LoadAll<Sprite>("Player/Joescanor");

        // These weapon sets include mjolnir, lighting, trident, bigBang and kunai, which are
        // declared among the player fields but loaded here and selected only by SetWeapon.
        clockGun = Resources.LoadAll<Sprite>("Weapon/Clock Gun");
        bananaGun = Resources.LoadAll<Sprite>("Weapon/Banana Gun");
        baseBall = Resources.LoadAll<Sprite>("Weapon/Baseball");
        throwingKnife = Resources.LoadAll<Sprite>("Weapon/Throwing Knife");
        throwingCard = Resources.LoadAll<Sprite>("Weapon/Throwing Card");
        shotgun = Resources.LoadAll<Sprite>("Weapon/Shotgun");
        footBall = Resources.LoadAll<Sprite>("Weapon/Football");
        shuriken = Resources.LoadAll<Sprite>("Weapon/Shuriken");
        wizardGun = Resources.LoadAll<Sprite>("Weapon/Wizard Gun");
        pencil = Resources.LoadAll<Sprite>("Weapon/Pencil");
        redPower = Resources.LoadAll<Sprite>("Weapon/RedPower");
        greenPower = Resources.LoadAll<Sprite>("Weapon/GreenPower");
        whitePower = Resources.LoadAll<Sprite>("Weapon/WhitePower");
        yellowPower = Resources.LoadAll<Sprite>("Weapon/YellowPower");
        uzi = Resources.LoadAll<Sprite>("Weapon/MiniUzi");
        hearts = Resources.LoadAll<Sprite>("Weapon/Heart");
        rifle = Resources.LoadAll<Sprite>("Weapon/Rifle");
        sniper = Resources.LoadAll<Sprite>("Weapon/Sniper");
        energyBall = Resources.LoadAll<Sprite>("Weapon/EnergyBall");
        ulera = Resources.LoadAll<Sprite>("Weapon/Ulera");
        bottle = Resources.LoadAll<Sprite>("Weapon/Bottle");
        snowball = Resources.LoadAll<Sprite>("Weapon/SnowBall");
        can = Resources.LoadAll<Sprite>("Weapon/Can");
        soccerBall = Resources.LoadAll<Sprite>("Weapon/SoccerBall");
        syringe = Resources.LoadAll<Sprite>("Weapon/Syringe");
        crossBow = Resources.LoadAll<Sprite>("Weapon/Crossbow");
        fire = Resources.LoadAll<Sprite>("Weapon/Fire");
        ice = Resources.LoadAll<Sprite>("Weapon/Ice");
        waterBottle = Resources.LoadAll<Sprite>("Weapon/Water Bottle");
        toyGun = Resources.LoadAll<Sprite>("Weapon/Toy Gun");
        silverGun = Resources.LoadAll<Sprite>("Weapon/Silver Gun");
        rayGun = Resources.LoadAll<Sprite>("Weapon/RayGun");
        bow = Resources.LoadAll<Sprite>("Weapon/Bow");
        coin = Resources.LoadAll<Sprite>("Weapon/Coin");
        spear = Resources.LoadAll<Sprite>("Weapon/Spear");
        batarang = Resources.LoadAll<Sprite>("Weapon/Batarang");
        goldGun = Resources.LoadAll<Sprite>("Weapon/Gold Gun");
        joeHa = Resources.LoadAll<Sprite>("Weapon/Joe-Ha");
        money = Resources.LoadAll<Sprite>("Weapon/Money");
        beer = Resources.LoadAll<Sprite>("Weapon/Beer");
        revolver = Resources.LoadAll<Sprite>("Weapon/Revolver");
        diamonGun = Resources.LoadAll<Sprite>("Weapon/Diamond Gun");
        nothing = Resources.LoadAll<Sprite>("Weapon/Nothing");
        diamond = Resources.LoadAll<Sprite>("Weapon/Diamond");
        magicWand = Resources.LoadAll<Sprite>("Weapon/Magic Wand");
        mjolnir = Resources.LoadAll<Sprite>("Weapon/Mjolnir");
        lighting = Resources.LoadAll<Sprite>("Weapon/Lighting");
        trident = Resources.LoadAll<Sprite>("Weapon/Trident");
        bigBang = Resources.LoadAll<Sprite>("Weapon/BigBang");
        kunai = Resources.LoadAll<Sprite>("Weapon/Kunai");

        // forestBGN, graveyard and dojoBG load into public static fields. The other backgrounds
        // stay private until SetBack publishes one through backSprite.
        houseBG = Resources.LoadAll<Sprite>("Back/HouseBG");
        houseBGN = Resources.LoadAll<Sprite>("Back/HouseBGN");
        forestBG = Resources.LoadAll<Sprite>("Back/ForestBG");
        forestBGN = Resources.LoadAll<Sprite>("Back/ForestBGN");
        graveyard = Resources.LoadAll<Sprite>("Back/Graveyard");
        desertBG = Resources.LoadAll<Sprite>("Back/DesertBG");
        desertBGN = Resources.LoadAll<Sprite>("Back/DesertBGN");
        dojoBG = Resources.LoadAll<Sprite>("Back/DojoBG");
        bar = Resources.LoadAll<Sprite>("Back/Bar");
        barN = Resources.LoadAll<Sprite>("Back/Bar Night");
        footballField = Resources.LoadAll<Sprite>("Back/Football Field");
        footballFieldN = Resources.LoadAll<Sprite>("Back/Football Field N");
        snowBG = Resources.LoadAll<Sprite>("Back/SnowBG");
        snowBGN = Resources.LoadAll<Sprite>("Back/SnowBG N");
        // Stored in the field declared among the player and weapon sets. SetBack selects it as 14.
        namecBG = Resources.LoadAll<Sprite>("Back/NameBG");
    }
    /// <summary>
    /// Publishes the current pick for all four categories. It runs after this object's Awake, so
    /// the catalogues are already filled, but it also needs DataController.instance to be assigned
    /// by now, because every Set method uses it on its first line.
    /// </summary>
    void Start()
    {
        // Each setter calls LoadData on its own, so this Start makes four LoadData calls. Each
        // setter writes a different static field of this class.
        SetPlayer();
        SetEnemy();
        SetWeapon();
        SetBack();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Maps the saved enemy number to one of 31 enemy sets, indices 0 to 30, and publishes it as
    /// enemySprite. Unlike the other setters it has a default branch, so out-of-range values fall
    /// back to enemyJoe instead of leaving the previous pick.
    /// </summary>
    public void SetEnemy()
    {
        // LoadData runs before enemyNumber is read, so the read sees whatever that call leaves in
        // DataController.
        DataController.instance.LoadData();
        enemyNumber = DataController.instance.enemyNumber;
        // The case numbers alone define the index. For example, enemySkeleton is declared after
        // enemyNerd but takes 5 while enemyNerd takes 6, and enemyHitler, declared fourth, takes
        // 14.
        switch(enemyNumber) {
            case 0: enemySprite = enemyJoe; break;
            case 1: enemySprite = enemyAlien; break;
            // Publishes the same array object that other scripts can already reach through the
            // static enemyGreenZombie field.
            case 2: enemySprite = enemyGreenZombie; break;
            case 3: enemySprite = fmi; break;
            case 4: enemySprite = enemyBaby; break;
            case 5: enemySprite = enemySkeleton; break;
            case 6: enemySprite = enemyNerd; break;
            case 7: enemySprite = enemyRobot; break;
            case 8: enemySprite = enemyViking; break;
            case 9: enemySprite = enemyWhite; break;
            case 10: enemySprite = enemyCientific; break;
            case 11: enemySprite = enemyWestern; break;
            case 12: enemySprite = enemyDrunk; break;
            case 13: enemySprite = enemyNaked; break;
            case 14: enemySprite = enemyHitler; break;
            case 15: enemySprite = fatEnemy; break;
            case 16: enemySprite = enemyVampires; break;
            case 17: enemySprite = enemyOffice; break;
            case 18: enemySprite = enemyBaseball; break;
            case 19: enemySprite = enemyPirate; break;
            case 20: enemySprite = enemyClowns; break;
            case 21: enemySprite = error201; break;
            case 22: enemySprite = enemyPolice; break;
            case 23: enemySprite = enemyFootball; break;
            case 24: enemySprite = enemySilver; break;
            case 25: enemySprite = enemyRangers; break;
            case 26: enemySprite = enemyBasketball; break;
            case 27: enemySprite = enemyBlueZombies; break;
            case 28: enemySprite = enemyGold; break;
            case 29: enemySprite = enemyKnights; break;
            case 30: enemySprite = enemyDiamond; break;

            // Any number outside 0 to 30, such as -1 or a stored 45, selects the same set as case
            // 0.
            default: enemySprite = enemyJoe; break;
        }
    }

    /// <summary>
    /// Maps the saved player number to a player set and publishes it as playerSprite. Every integer
    /// from 0 through 124 has exactly one case, 125 in all. There is no default branch, so a value
    /// such as 125 or -1 leaves playerSprite unchanged.
    /// </summary>
    public void SetPlayer()
    {
        // Called before reading playerNumber, just as in SetEnemy, and it also needs
        // DataController.instance to be non-null.
        DataController.instance.LoadData();
        playerNumber = DataController.instance.playerNumber;
        // A switch on constants matches by value, so the out-of-order entries below, 98 before 97
        // and 124 between 114 and 115, behave exactly as if they were sorted.
        switch (playerNumber)
        {
            case 0: playerSprite = basicJoe; break;
            case 1: playerSprite = babyJoe; break;
            // Here the index order differs from the load order: santa is 2, cowboyJoe 3 and
            // baseballJoe 4, although Awake loads baseballJoe before the other two.
            case 2: playerSprite = santa; break;
            case 3: playerSprite = cowboyJoe; break;
            case 4: playerSprite = baseballJoe; break;
            case 5: playerSprite = mexicanJoe; break;
            case 6: playerSprite = ninjaJoe; break;
            case 7: playerSprite = nerdJoe; break;
            case 8: playerSprite = skeletonJoe; break;
            case 9: playerSprite = snowman; break;
            case 10: playerSprite = hitler; break;
            case 11: playerSprite = joePoter; break;
            case 12: playerSprite = agentJoe; break;
            case 13: playerSprite = nwordJoe; break;
            case 14: playerSprite = nakedJoe; break;
            case 15: playerSprite = vampire; break;
            case 16: playerSprite = viking; break;
            case 17: playerSprite = lincoln; break;
            case 18: playerSprite = captainJoe; break;
            case 19: playerSprite = ironJoe; break;
            case 20: playerSprite = knight; break;
            case 21: playerSprite = batJoe; break;
            case 22: playerSprite = walterBlack; break;
            case 23: playerSprite = soldierJoe; break;
            case 24: playerSprite = joeku; break;
            case 25: playerSprite = captainMexico; break;
            case 26: playerSprite = astronaut; break;
            case 27: playerSprite = cop; break;
            case 28: playerSprite = basketballJoe; break;
            case 29: playerSprite = elJoe; break;
            case 30: playerSprite = superJoe; break;
            case 31: playerSprite = zombieJoe; break;
            case 32: playerSprite = roboJoe; break;
            case 33: playerSprite = michaelJoe; break;
            case 34: playerSprite = auronPlay; break;
            case 35: playerSprite = reyPalomo; break;
            case 36: playerSprite = drunkJoe; break;
            case 37: playerSprite = footballJoe; break;
            case 38: playerSprite = majorJoe; break;
            case 39: playerSprite = spiderJoe; break;
            case 40: playerSprite = joetta; break;
            case 41: playerSprite = gladiator; break;
            case 42: playerSprite = joeuto; break;
            case 43: playerSprite = jaske; break;
            case 44: playerSprite = oldJoe; break;
            case 45: playerSprite = joelverine; break;
            case 46: playerSprite = jiss; break;
            case 47: playerSprite = silverJoe; break;
            case 48: playerSprite = joeWick; break;
            case 49: playerSprite = joessi; break;
            case 50: playerSprite = joenaldo; break;
            // jojoe takes 51 even though Awake loads it between jaske and oldJoe, whose indices
            // are 43 and 44.
            case 51: playerSprite = jojoe; break;
            case 52: playerSprite = cientific; break;
            case 53: playerSprite = joeSparrow; break;
            case 54: playerSprite = joenator; break;
            case 55: playerSprite = darthJoe; break;
            case 56: playerSprite = joePool; break;
            case 57: playerSprite = joetos; break;
            case 58: playerSprite = juffy; break;
            case 59: playerSprite = jezzer; break;
            case 60: playerSprite = powerJoe; break;
            case 61: playerSprite = joeSanchez; break;
            case 62: playerSprite = joeSmith; break;
            case 63: playerSprite = jeren; break;
            case 64: playerSprite = joekar; break;
            case 65: playerSprite = jecoboy; break;
            case 66: playerSprite = goldJoe; break;
            case 67: playerSprite = joePunch; break;
            case 68: playerSprite = joelmo; break;
            case 69: playerSprite = jod; break;
            case 70: playerSprite = joeKing; break;
            case 71: playerSprite = jinn; break;
            case 72: playerSprite = joeSimpson; break;
            case 73: playerSprite = invisible; break;
            case 74: playerSprite = hitlerSkull; break;
            case 75: playerSprite = aztecaJoe; break;
            case 76: playerSprite = joerique; break;
            case 77: playerSprite = jeto; break;
            case 78: playerSprite = diamondJoe; break;
            case 79: playerSprite = joeBunny; break;
            case 80: playerSprite = maryanerys; break;
            case 81: playerSprite = joeSnow; break;
            case 82: playerSprite = avatarJoe; break;
            case 83: playerSprite = heyJoe; break;
            case 84: playerSprite = joeAvatarState; break;
            case 85: playerSprite = joePhantom; break;
            case 86: playerSprite = joePhantomN; break;
            case 87: playerSprite = joeTurner; break;
            case 88: playerSprite = joelitos; break;
            case 89: playerSprite = joemmy; break;
            case 90: playerSprite = joesmo; break;
            case 91: playerSprite = juko; break;
            case 92: playerSprite = maryanda; break;
            case 93: playerSprite = antJoe; break;
            case 94: playerSprite = blackMary; break;
            case 95: playerSprite = drJoe; break;
            case 96: playerSprite = jhor; break;
            // Listed before 97, but the mapping is still 97 to joePanther and 98 to jrax.
            case 98: playerSprite = jrax; break;
            case 97: playerSprite = joePanther; break;
            case 99: playerSprite = jroot; break;
            case 100: playerSprite = julk; break;
            case 101: playerSprite = starJoe; break;
            case 102: playerSprite = aquaJoe; break;
            case 103: playerSprite = cyborg; break;
            case 104: playerSprite = fastJoe; break;
            case 105: playerSprite = greenjoe; break;
            case 106: playerSprite = jazam; break;
            case 107: playerSprite = jobin; break;
            case 108: playerSprite = joeArrow; break;
            case 109: playerSprite = wonderMary; break;
            case 110: playerSprite = joettaSSG; break;
            case 111: playerSprite = johan; break;
            case 112: playerSprite = jokuSSJ; break;
            case 113: playerSprite = jokuSSJ4; break;
            case 114: playerSprite = jokuSSJG; break;
            // 124 selects jokuSSJGW. Numbers added later can sit anywhere in the list without
            // changing which set other values select.
            case 124: playerSprite = jokuSSJGW; break;
            case 115: playerSprite = jenos; break;
            case 116: playerSprite = joekashi; break;
            case 117: playerSprite = joeutoState; break;
            case 118: playerSprite = joriya; break;
            case 119: playerSprite = jachan; break;
            case 120: playerSprite = jodoroki; break;
            case 121: playerSprite = jan; break;
            case 122: playerSprite = jeliodas; break;
            case 123: playerSprite = joescanor; break;
        }
    }

    /// <summary>
    /// Maps the saved weapon number, 0 through 49 with one case each, to a weapon set and publishes
    /// it as weaponSprite. There is no default branch, so for example 50 or -1 leaves weaponSprite
    /// as the previous call set it.
    /// </summary>
    public void SetWeapon()
    {
        DataController.instance.LoadData();
        weaponNumber = DataController.instance.weaponNumber;
        // The index order differs from the declaration order: throwingKnife is 2 and baseBall 3,
        // while throwingCard, declared after yellowPower, is 7.
        switch (weaponNumber)
        {
            case 0: weaponSprite = clockGun; break;
            case 1: weaponSprite = bananaGun; break;
            case 2: weaponSprite = throwingKnife; break;
            case 3: weaponSprite = baseBall; break;
            case 4: weaponSprite = pencil; break;
            case 5: weaponSprite = redPower; break;
            case 6: weaponSprite = greenPower; break;
            case 7: weaponSprite = throwingCard; break;
            case 8: weaponSprite = footBall; break;
            case 9: weaponSprite = shotgun; break;
            case 10: weaponSprite = shuriken; break;
            case 11: weaponSprite = whitePower; break;
            case 12: weaponSprite = yellowPower; break;
            case 13: weaponSprite = wizardGun; break;
            case 14: weaponSprite = uzi; break;
            case 15: weaponSprite = hearts; break;
            case 16: weaponSprite = rifle; break;
            case 17: weaponSprite = sniper; break;
            case 18: weaponSprite = energyBall; break;
            case 19: weaponSprite = ulera; break;
            case 20: weaponSprite = bottle; break;
            case 21: weaponSprite = snowball; break;
            case 22: weaponSprite = can; break;
            case 23: weaponSprite = soccerBall; break;
            case 24: weaponSprite = syringe; break;
            case 25: weaponSprite = crossBow; break;
            case 26: weaponSprite = fire; break;
            case 27: weaponSprite = ice; break;
            case 28: weaponSprite = waterBottle; break;
            case 29: weaponSprite = toyGun; break;
            case 30: weaponSprite = silverGun; break;
            case 31: weaponSprite = rayGun; break;
            case 32: weaponSprite = bow; break;
            case 33: weaponSprite = coin; break;
            case 34: weaponSprite = spear; break;
            case 35: weaponSprite = batarang; break;
            case 36: weaponSprite = goldGun; break;
            case 37: weaponSprite = joeHa; break;
            case 38: weaponSprite = money; break;
            case 39: weaponSprite = beer; break;
            case 40: weaponSprite = revolver; break;
            case 41: weaponSprite = diamonGun; break;
            // diamond takes 42 and nothing takes 43, the reverse of their load order, so changing
            // either number would swap which set a saved 42 or 43 shows.
            case 42: weaponSprite = diamond; break;
            case 43: weaponSprite = nothing; break;
            case 44: weaponSprite = magicWand; break;
            case 45: weaponSprite = mjolnir; break;
            case 46: weaponSprite = lighting; break;
            case 47: weaponSprite = trident; break;
            case 48: weaponSprite = bigBang; break;
            case 49: weaponSprite = kunai; break;
        }
    }

    /// <summary>
    /// Maps the saved background number, 0 through 14, to a background set and publishes it as
    /// backSprite. Indices 0 to 11 alternate between each plain set and its N set; 12 is dojoBG, 13
    /// graveyard and 14 namecBG. There is no default branch, so any other value keeps the previous
    /// backSprite.
    /// </summary>
    public void SetBack()
    {
        DataController.instance.LoadData();
        backNumber = DataController.instance.backNumber;
        switch (backNumber)
        {
            case 0: backSprite = houseBG; break;
            case 1: backSprite = houseBGN; break;
            case 2: backSprite = forestBG; break;
            case 3: backSprite = forestBGN; break;
            case 4: backSprite = desertBG; break;
            case 5: backSprite = desertBGN; break;
            // Listed ahead of 6 but matched only by the value 13. graveyard and dojoBG at 12 are
            // the same arrays other scripts can read through their own static fields.
            case 13: backSprite = graveyard; break;
            case 6: backSprite = footballField; break;
            case 7: backSprite = footballFieldN; break;
            case 8: backSprite = snowBG; break;
            case 9: backSprite = snowBGN; break;
            case 10: backSprite = bar; break;
            case 11: backSprite = barN; break;
            case 12: backSprite = dojoBG; break;
            // The highest background index, pointing at the field loaded from Back/NameBG.
            case 14: backSprite = namecBG; break;
        }
    }

}
