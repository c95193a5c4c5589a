/*
 * Forwards Unity's Awake, Start and OnDestroy to virtual hooks for subclasses; the base destroy
 * hook stops all 2D sound effects.
 */
using UnityEngine;

public class PBase : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        SuperAwake();
	}

    void Start()
    {
        SuperStart();
    }

    void OnDestroy()
    {
        SuperDestroy();
    }

    protected virtual void SuperAwake()
    {

    }

    protected virtual void SuperStart()
    {

    }

    protected virtual void SuperDestroy()
    {
        WJSound2D.StopAllEffect();
    }
}
