/*
 * Loads the scene named ScenceName WaitTime seconds after Start, using a coroutine so the current
 * scene keeps running during the wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadScence : MonoBehaviour
{
    [SerializeField]
    private float WaitTime;
    [SerializeField]
    private string ScenceName;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Load());   
    }

    private IEnumerator Load()
    {
        yield return new WaitForSeconds(WaitTime);
        UnityEngine.SceneManagement.SceneManager.LoadScene(ScenceName);
    }
}
