/*
 * Destroys its own GameObject 60 seconds after Start, through a coroutine that waits once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PrefabScript : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(RemoveAfterTime());
    }
    IEnumerator RemoveAfterTime()
    {
        yield return new WaitForSeconds(60);
        Destroy(gameObject);
    }
}
