//This code is an example of how to obtain the velocity of
// point on a rigidbody in world coordinates; here the
// position of the point is given in object coordinates

using UnityEngine;

public class Speedometer : MonoBehaviour
{
    public Vector3 point;
    public Vector3 velocity;
    private void Update()
    {

    }
    void Start()
    {

    }

   void Example()
    { 
        point = transform.TransformPoint(new Vector3(0, -0.2f, 0));

        velocity = rigidbody.GetPointVelocity(point);

        // Logs only the speed, which is the length of the velocity vector.
        print(velocity.magnitude);
    }
}
