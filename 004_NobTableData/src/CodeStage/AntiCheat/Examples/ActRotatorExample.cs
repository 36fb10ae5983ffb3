namespace CodeStage.AntiCheat.Examples
{
    using UnityEngine;

    /// <summary>
    /// Simple rotator script
    /// </summary>
    [AddComponentMenu("")]
    public class ActRotatorExample : MonoBehaviour
    {
        /// <summary>
        /// Rotation speed
        /// </summary>
        [Range(1, 100)]
        public float speed = 5;

        /// <summary>
        /// Rotates transform
        /// </summary>
        private void Update()
        {
            // Multiplying by deltaTime makes speed degrees per second; at 5, one turn takes 72
            // seconds.
            transform.Rotate(0, speed*Time.deltaTime, 0);
        }
    }
}
