using UnityEngine;

public class Rotator : MonoBehaviour

{
    public GameObject rotator;
    GameObject spawned;
    // Start is called before the first frame update
    void Start()
    {
        
        // First spawn comes after 5 seconds, then one every 3 seconds.
        InvokeRepeating("spawn",5,3);
    }

    // Update is called once per frame
    void Update()
    {
        
        // Only the latest spawn is pushed and spun; the prefab needs a Rigidbody.
        if ( spawned !=null)
        {
            spawned.GetComponent<Rigidbody>().AddForce(new Vector3(0, 0, -50 * Time.deltaTime), ForceMode.Impulse);
            spawned.transform.Rotate(new Vector3(0, 1, 0));
        }
        
    }



    void spawn()
    {

        spawned=Instantiate(rotator,transform.position,rotator.transform.rotation);

    }
    
}
