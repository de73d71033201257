/*
 * Lights up one object of the array at a time and turns all the others off, stepping through them
 * at speedLight steps per second.
 */
using UnityEngine;

public class sirenLight : MonoBehaviour
{
    public GameObject[] lights;
    public float _sofar;
    public float speedLight = 2.0f;
    public int i;


    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        
         _sofar += speedLight * Time.deltaTime;
         // For example, with speedLight 2 and 4 lights, after 1.6 s _sofar is 3.2, giving (int)3.2
         // % 4 = 3.
         i = (int)_sofar % lights.Length;

        LightOpen();
    }

    void LightOpen()
    {

        for (int lamp = 0; lamp < lights.Length; lamp++)
        {

            if (lamp != i)
            {
                lights[lamp].SetActive(false);
            }
            else
            {
                lights[lamp].SetActive(true);
            }

        }


    }
}
