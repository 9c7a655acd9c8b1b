/*
 * The camera stays put until a script calls the static Follow, then each frame snaps to the
 * player's x and y at z −10.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform player;
    public Vector3 offset;
    /// <summary>
    /// Because this is static, one Follow call affects every instance; Start clears it.
    /// </summary>
    private static bool follow;


    private void Start()
    {
        follow = false;
        offset = transform.position - player.position;
    }
    private void Update()
    {
        if (follow)
        {

            transform.position = new Vector3(player.position.x,player.position.y,-10);
        }
        
    }

    public static void Follow() {
        follow = true;
    }
}
