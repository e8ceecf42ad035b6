using UnityEngine;

    public class SmallFanRotate : MonoBehaviour
    {

        // Start is called before the first frame update
        void Start()
        {
            
        }

        // Update is called once per frame
        void Update()
        {
            // Spins 500 degrees per second about local X, independent of frame rate.
            gameObject.transform.Rotate(new Vector3(-500 * Time.deltaTime, 0, 0));
        }
    }
