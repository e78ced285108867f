/*
 * Drags its GameObject along one axis by touch or mouse and eases it toward the dragged target
 * every frame. With xDir false it acts as a vertical list, spacing its children _distance apart
 * and clamping y to _min.._max. With xDir true it moves horizontally and snaps x to a whole number
 * within _min.._max on release. canControl is static, so every instance shares it.
 */
using UnityEngine;

public class SwipeScript : MonoBehaviour {

    GameObject _target;
    public float _min;
    public float _max;

    public float _distance;
    public Vector3 _targetVal;

    public GUITexture backBoard;
    /// <summary>
    /// OnGUI sets it true only while the mouse is held over backBoard in vertical mode; horizontal
    /// instances set it true two seconds after being enabled.
    /// </summary>
    public static bool canControl;

    public bool xDir;
	// Use this for initialization
	void Start () {
        _target = this.gameObject;
        _targetVal = transform.position;
        if (!xDir)
        {
            _targetVal.y = _min;
            for(int i=0; i < transform.childCount; i++)
            {
                // Example: with _distance 2 the children sit at local y 0, 2, 4 and so on.
                transform.GetChild(i).transform.localPosition = new Vector3(0, i * _distance, 0);
            }
        }
        else
        {
            _targetVal.x = 0;
        }
	}
    private void OnEnable()
    {
        if (xDir)
        {
            Invoke("EnableControl", 2);
        }
        else
        {
            canControl = false;
        }
    }

    void EnableControl() {
        canControl= true;
    }



    private void OnDisable()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (canControl == false)
        {
            // While control is off, the vertical target goes to y 0 rather than _min, and the
            // return skips the clamp further down.
            if (!xDir && _targetVal.y != 0f)
            {
                _targetVal.y = 0;
            }
            return;
        }

        foreach (Touch touch in Input.touches)
        {
            if(touch.phase == TouchPhase.Began)
            {
                
            }
            if (touch.phase == TouchPhase.Moved)
            {
                if (!xDir)
                {
                    // Example: a 40 pixel move in a 60 fps frame adds 40 × 1/60 × 0.5, about 0.33
                    // units.
                    _targetVal.y += touch.deltaPosition.y * Time.deltaTime * .5f;
                }
                else
                {
                    _targetVal.x += touch.deltaPosition.x * Time.deltaTime * 1f;
                }
            }

            if (touch.phase == TouchPhase.Ended)
            {
                CheckReleasePos();
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
        }

        if (Input.GetMouseButton(0))
        {
            if (!xDir)
            {
                _targetVal.y += Input.GetAxis("Mouse Y") * Time.deltaTime * 1;
            }
            else
            {
                _targetVal.x += Input.GetAxis("Mouse X") * Time.deltaTime * 1;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            CheckReleasePos();
        }

        if (!xDir)
        {
            _targetVal.y = Mathf.Clamp(_targetVal.y, _min, _max);
        }
        else
        {
  
        }



        // Lerp with factor Time.deltaTime × 2 covers about 3% of the remaining gap per frame at 60
        // fps, giving a glide that slows as it nears the target.
        transform.position = Vector3.Lerp(transform.position, _targetVal, Time.deltaTime * 2);
    }
    void CheckReleasePos()
    {
        if (xDir)
        {
            // Mathf.Round takes halves to the even number, so 1.6 gives 2 and 2.5 gives 2; the
            // clamp then turns 3 with _max 2 into 2.
            _targetVal.x = Mathf.Round(_targetVal.x);
            _targetVal.x = Mathf.Clamp(_targetVal.x, _min, _max);
        }
    }
    private void OnGUI()
    {
        if (Input.GetMouseButton(0) && !xDir)
        {
            if (backBoard.GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition))
            {
                canControl = true;
            }
            else
            {
                canControl = false;
            }
        }
    }
}
