/*
 * Moves a two-wheel rig from the keyboard. Q and A slide the left wheel, and E and D slide the
 * right wheel, along each wheel's own right axis. The axis object is re-centred between the two
 * wheels every frame. SetPos runs at the top of Update, before the input, so this frame's wheel
 * moves only show in the axis on the next frame.
 */
using UnityEngine;

public class ProtoBotController : MonoBehaviour
{
    public GameObject Axis;
    public GameObject LeftWheel;
    public GameObject RightWheel;
    public GameObject BackPoint;

    public float liftHeight;
    public float movementSpeed = 1.0f;

    // Start is called before the first frame update
    void Start()
    {    
        SetPos(Axis, RightWheel.transform.position, LeftWheel.transform.position, BackPoint.transform);
    }

    // Update is called once per frame
    void Update()
    {
        SetPos(Axis, RightWheel.transform.position, LeftWheel.transform.position, BackPoint.transform);
        
        if(Input.GetKey(KeyCode.Q))
        {
            LeftWheel.transform.position += LeftWheel.transform.right * Time.deltaTime * movementSpeed;
        }
        
        if(Input.GetKey(KeyCode.A))
        {
            LeftWheel.transform.position -= LeftWheel.transform.right * Time.deltaTime * movementSpeed;
        }

        if(Input.GetKey(KeyCode.E))
        {
            RightWheel.transform.position += RightWheel.transform.right * Time.deltaTime * movementSpeed;
        }
        
        if(Input.GetKey(KeyCode.D))
        {
            RightWheel.transform.position -= RightWheel.transform.right * Time.deltaTime * movementSpeed;
        }
    }

    /// <summary>
    /// Places gobj at the midpoint of start and end, raised by liftHeight, and gives it back's
    /// right axis. For example, wheels at x=0 and x=2 with liftHeight 0.5 put it at x=1 and 0.5
    /// higher.
    /// </summary>
    void SetPos(GameObject gobj, Vector3 start, Vector3 end, Transform back)
    {
        var offset = ((end - start) / 2.0f) + start;
        offset.y += liftHeight;
        gobj.transform.position = offset;
        gobj.transform.right = back.right;
    }

}
