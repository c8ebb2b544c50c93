/*
 * Plain stand-in for the Unity engine's 2D physics: a body with velocity, gravity scale and spin,
 * moved once a frame by the frame loop. Mass and inertia are 1. There is no collision detection.
 */
namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public class Rigidbody2D : Component
    {
        const float gravity = -9.81f;
        public Vector2 velocity;
        float angularVelocity;
        public float gravityScale = 1f;
        Vector2 force;
        float torque;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        // A Force acts over the next step; an Impulse changes the velocity at once.
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (mode == ForceMode2D.Impulse)
            {
                velocity += force;
            }
            else
            {
                this.force += force;
            }
        }

        public void AddTorque(float torque)
        {
            this.torque += torque;
        }

        internal void Step(float deltaTime)
        {
            velocity += (force + new Vector2(0f, gravity * gravityScale)) * deltaTime;
            angularVelocity += torque * deltaTime;
            force = Vector2.zero;
            torque = 0f;
            position += velocity * deltaTime;
            transform.eulerAngles += new Vector3(0f, 0f, angularVelocity * deltaTime);
        }
    }

    public static class LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        // The index of a built-in layer, or -1.
        public static int NameToLayer(string layerName)
        {
            return string.IsNullOrEmpty(layerName) ? -1 : System.Array.IndexOf(builtIn, layerName);
        }
    }
}
