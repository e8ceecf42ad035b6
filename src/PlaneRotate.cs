/*
 * Spins bigfan about its Y axis at speed degrees per second and moves this object around the
 * waypoits in a loop at 50 units per second, facing the waypoint it heads for.
 */
using UnityEngine;


    public class PlaneRotate : MonoBehaviour
    {
        public GameObject bigfan;
        public GameObject[] waypoits;
        public int crruntpoint;
        public int speed = 1;
  
    void Start()
    {
        transform.root.position = waypoits[0].transform.position;
    }

    
    void Update()
    {
            bigfan.transform.Rotate(0f, speed*Time.deltaTime, 0f);

            // The exact zero test works because MoveTowards places the object exactly on the
            // target once it is within one frame's step.
            if (crruntpoint < waypoits.Length && Vector3.Distance(transform.position, waypoits[crruntpoint].transform.position) == 0)
            {

                // Moves on once the current waypoint is reached, and wraps to 0 below, so the index
                // stays in range.
                crruntpoint++;
            }

            if (crruntpoint == waypoits.Length)
            {

                crruntpoint = 0;
            }

            transform.position = Vector3.MoveTowards(transform.position, waypoits[crruntpoint].transform.position, 50 * Time.deltaTime);
            transform.LookAt(waypoits[crruntpoint].transform.position);
    }
    
}
