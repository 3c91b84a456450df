/*
 * Pushes a Rigidbody across the ground plane from a VariableJoystick on each physics step.
 */
using UnityEngine;

public class JoystickPlayerExample : MonoBehaviour {

    public float speed;
    public VariableJoystick variableJoystick;
    public Rigidbody rb;

    public void FixedUpdate()
    {
        Vector3 direction = Vector3.forward * variableJoystick.Vertical + Vector3.right * variableJoystick.Horizontal;
        // VelocityChange ignores mass, so speed 100 with a 0.02 s step adds 2 units/s at full
        // tilt.
        rb.AddForce(direction * speed * Time.fixedDeltaTime, ForceMode.VelocityChange);
    }
}
