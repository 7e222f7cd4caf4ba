using UnityEngine;

public class ConstrainedCamera : MonoBehaviour {

    public Transform target; //This is the target that camera will follow.
    public Vector3 offset;   //This is the offset distance between the camera and target.
    public Vector3 min;      //This is the minimum travel distance (position) of the camera.
    public Vector3 max;      //This is the maximum travel distance (position) of the camera.
    /// <summary>
    /// The Lerp factor is smoothing times deltaTime. At 5 and 60 fps that is about 0.083, so the
    /// camera covers about 8% of the remaining gap each frame. A factor of 1 or more snaps straight
    /// to the target.
    /// </summary>
    public float smoothing = 5f;        //This is the factor that will smooth the camera translation (ie make the transition between camera positions smoother.) Used within LateUpdate().

    // Use this for initialization
    void Start ()
    {

    }

    // LateUpdate is called once per frame
    void LateUpdate ()
    {
        // The offset is added before clamping, so min and max bound the camera's own position.
        // Each min component should not exceed its max.
        Vector3 targetCamPos = target.position + offset;            //Defining camera target's position.

        //Clamping camera target's position to certain values.
        targetCamPos.x = Mathf.Clamp(targetCamPos.x, min.x, max.x);
        targetCamPos.y = Mathf.Clamp(targetCamPos.y, min.y, max.y);
        targetCamPos.z = Mathf.Clamp(targetCamPos.z, min.z, max.z);

        //Smoothing the camera translation.
        transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
    }
}
