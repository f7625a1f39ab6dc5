/*
 * Shows a hint on trigger entry, then disables itself.
 */
using UnityEngine;

public class MapHint : MonoBehaviour
{
    void OnTriggerEnter()
    {
        GameObject.Find("EventSystem").GetComponent<GameManagement>().ViewHint();
        // Disabling stops repeat hints from later entries.
        gameObject.SetActive(false);
    }
}
