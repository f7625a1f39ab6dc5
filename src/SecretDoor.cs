/*
 * Any collider entering this trigger fires the door animation and sound.
 */
using UnityEngine;

public class SecretDoor : MonoBehaviour
{
    public Animator animator;
    public AudioSource doorSound;

    void OnTriggerEnter() {
        animator.SetTrigger("door");
        doorSound.Play();
    }

}
