using UnityEngine;

public class LookAtMainCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
      
    }
	
	// Update is called once per frame
	void Update () {
        // Camera.main is null while no camera is tagged MainCamera, so the frame is skipped.
        if (Camera.main == null)
        {
            return;
        }
        transform.LookAt(Camera.main.transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Camera.main.transform.position - transform.position), 0);
    }
}
