using UnityEngine;


/// <summary>
/// Holds four truck references. Its callbacks are empty.
/// </summary>
public class vehicleManager : MonoBehaviour
{

    public GameObject truck1;
    public GameObject truck2;
    public GameObject truck3;
    public GameObject truck4;





    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
