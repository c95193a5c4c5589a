using UnityEngine;

public class ParticleSystem_money : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        ParticleSystem.MainModule main=GetComponent<ParticleSystem>().main;
        main.loop = false;
        // With loop off and the Callback stop action, OnParticleSystemStopped runs when emission
        // ends and hides the object.
        main.stopAction = ParticleSystemStopAction.Callback;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnParticleSystemStopped()
    {
        gameObject.SetActive(false);
    }
}
