/*
 * Moves an object along the objects tagged Waypoint. Awake collects them into a static array that
 * all instances share. Update steps toward waypoints[number]. Once the object is within
 * mindistance, Update picks the next index, either in order with wraparound or at random.
 */
using UnityEngine;

public class waypoint : MonoBehaviour {

    public static GameObject[] waypoints;
    public bool randomway;
    public int number;
    public float speed;
    static Quaternion mainRot = Quaternion.identity;
    public float mindistance = 10.0F;
    public bool go = true;

    void Awake()
    {
        waypoints = GameObject.FindGameObjectsWithTag("Waypoint");

    }


    void Update () {

        // The distance is computed before go is checked, so number must be a valid index into
        // waypoints even while the object is stopped.
        float distance = Vector3.Distance(transform.position, waypoints[number].transform.position);

        if (go == true)
        {

            if (distance > mindistance)

                Move();

            else if (randomway == false)
            {
                // Sequential order wraps around: with 4 waypoints, index 3 goes back to 0.
                if (number + 1 == waypoints.Length)
                {
                    number = 0;
                }
                else
                {
                    number++;
                }
            }

            else if (randomway == true)
            {
                // The integer Range excludes its maximum and yields 0 to Length-1, so it can pick
                // the current index again.
                number = Random.Range(0, waypoints.Length);

            }

        }
    }

    void Move()
    {

        mainRot = Quaternion.LookRotation(waypoints[number].transform.position - transform.position);
        // Lerp clamps t to 1, so a factor of 2 sets the rotation straight to mainRot on every
        // frame.
        transform.rotation = Quaternion.Lerp(transform.rotation, mainRot, 2f);
        transform.position = Vector3.MoveTowards(transform.position, waypoints[number].transform.position, speed * Time.deltaTime);

    }

}
