/*
 * Keeps this trigger on the player tagged "1", copying its position and rotation each physics
 * step, and shows buttonRespawn after four seconds of unbroken contact with a non-trigger
 * collider. OnTriggerStay refreshes the static onGround timer, FixedUpdate counts it down and arms
 * or cancels the delayed RespawnActive call, and the active flag stops that call being armed
 * twice.
 */
using UnityEngine;

public class Critical : MonoBehaviour
{
    public Transform target;
    public float counter;
    public static float onGround;
    public bool active;
    public GameObject buttonRespawn;
    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        if (target == null)
        {
            FindAndTargetPlayer();
        }

        if (target == null)
        {
            // With no player found the component disables itself, so it stops searching until it
            // is enabled again.
            enabled = false;
        }
        else
        {
            transform.position = target.position;
            transform.rotation = target.rotation;

            if (onGround > 0)
            {
                onGround -= Time.fixedDeltaTime;

                if (!active)
                {
                    active = true;
                    // A contact that ends in the meantime cancels this call, so only four seconds
                    // of unbroken contact show the button.
                    Invoke("RespawnActive", 4);
                }
            }
            else
            {
                if (active)
                {
                    active = false;
                    CancelInvoke("RespawnActive");
                    buttonRespawn.SetActive(false);


                }
            }


        }
    }
    void RespawnActive()
    {
        if (active)
        {
            buttonRespawn.SetActive(true);
        }

    }
    public void FindAndTargetPlayer()
    {
        GameObject targetObject = GameObject.FindGameObjectWithTag("1");
        if (targetObject)
        {
            SetTarget(targetObject.transform);
        }

    }
    public virtual void SetTarget(Transform newTransform)
    {
        target = newTransform;

    }
    private void OnTriggerStay(Collider other)
    {
        if (!other.isTrigger)
        {
            // Two steps of grace: with a 0.02 fixed step this sets 0.04, and FixedUpdate needs
            // about two steps without contact to bring it to zero.
            onGround = Time.fixedDeltaTime * 2;
        }
    }



}
