using UnityEngine;

public class PlayerFollow : MonoBehaviour
{
    public Transform PlayerTransform;
    private Vector3 _cameraOffset;

    [Range(0.01f, 1.0f)]
    public float SmoothFactor = 0.5f;

    // Start is called before the first frame update
    void Start()
    {
        // Captured once; the camera keeps this starting distance from the player.
        _cameraOffset = transform.position - PlayerTransform.position;
    }

    // Update is called once per frame
    void Update()
    {


        Vector3 newPos = PlayerTransform.position + _cameraOffset;
        // Factor 1 snaps straight to the target.
        transform.position = Vector3.Slerp(transform.position, newPos, SmoothFactor); 
        
        

    }
}
