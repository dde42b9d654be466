/*
 * Drives the camera in two modes chosen by roteme: while true it slides sideways from its start
 * pose and widens the view toward 60, holding the Bike object at targetold; while false it returns
 * to its start pose, narrows toward 32 and puts Bike at targetnew. Instance exposes the last
 * awakened component.
 */
using UnityEngine;

public class RotateCam : MonoBehaviour
{
    public Camera thisCam;
    public float crruntFielview;

    private static RotateCam instance;
    public static RotateCam Instance { get { return instance; } }
    public Quaternion rot;

    public Vector3 pos;
    public Vector3 orgPos;
    public Transform target;
    public Transform targetnew;
    public Transform targetold;
    public bool roteme;
    public bool applyBool;
    Vector3 point;
    GameObject bike;
    public float speedMod = 1;

    void Awake()
    {
        instance = this;
        rot = transform.rotation;
        pos = transform.position;
        orgPos = pos;
        pos.y = pos.y + 24;
        pos.x = pos.x - 5;
        // Sampled once, so the camera keeps looking at where target was at startup.
        point = target.position;
        roteme = true;
        applyBool = false;

        thisCam = GetComponent<Camera>();
        crruntFielview = 60;
        bike = GameObject.Find("Bike");
    }
    // Update is called once per frame
    void Update()
    {
        transform.LookAt(point);

        if (roteme == true)
        {
            if (thisCam.fieldOfView < 60)
            thisCam.fieldOfView += 100 * Time.deltaTime;
            StarRotate();

            bike.transform.position = targetold.transform.position;
        }

        if (roteme == false)
        {
            if (thisCam.fieldOfView > 32)
                thisCam.fieldOfView -= 100 * Time.deltaTime;
            StopRotate();
            bike.transform.position = targetnew.transform.position;
        }
    }

    public void StarRotate()
    {
        
        if (applyBool == false)
        {
            // Resets to orgPos only on the first rotating frame; StopRotate clears the flag so the
            // next rotating phase starts from orgPos again.
            applyBool = true;
            transform.position = orgPos;
        }

        // Moving along local x while Update's LookAt keeps facing point swings the camera around
        // that point.
        transform.Translate(-speedMod * Time.deltaTime, 0, 0);
    }

    public void StopRotate()
    {
        applyBool = false;
        // Applied after LookAt in Update, so while stopped the camera faces its original
        // direction.
        transform.rotation = rot;
        transform.position = orgPos;
        transform.Translate(0, 0, 0);
    }
}
