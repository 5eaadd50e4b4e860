/*
 * A simpler dinosaur controller with the first dinosaur fixed. Each Update turns the Vertical and
 * Horizontal inputs into walking, running, backing, fixed-rate turning and jumping, and stores the
 * stick-scaled movement as DinoMovement. DinoCollider_F reads that vector through myScript to push
 * the objects the dinosaur hits, so the push grows with stick tilt and is zero when the Vertical
 * axis is zero.
 */
using UnityEngine;

public class DinoCtrl_F : MonoBehaviour
{
    public static DinoCtrl_F myScript;
    private Vector3 MoveDir;
    private float MoveSpeed;
    private float RotateSpeed;
    public GameObject[] MyDino;

    public Vector3 DinoMovement;
    private bool Is_Jump;
    public int DinoCount;

    public GameObject Sound_FootStep;

    void Awake()
    {
        myScript = this;
        DinoCount = 0;
        MyDino[DinoCount].gameObject.SetActive(true);
    }

    void Start()
    {
        MoveSpeed = 10;
        Is_Jump = false;
        Input.multiTouchEnabled = true;

    }

    void FootStep()
    {
    }

    void Update()
    {

        // MoveDir already carries the Vertical axis (the stick or the up and down arrows), so
        // pulling back gives a backward vector.
        MoveDir = CrossPlatformInput.GetAxis("Vertical") * transform.TransformDirection(Vector3.right) * MoveSpeed;

        // Between 0.1 and 0.9 it walks: an axis of 0.5 gives MoveDir a length of 5 and a step of
        // 0.75 × 5 = 3.75 units per second. Holding the up arrow runs both this branch and the run
        // branch in the same frame.
        if (Input.GetKey(KeyCode.UpArrow) || (CrossPlatformInput.GetAxis("Vertical") > 0.1f && CrossPlatformInput.GetAxis("Vertical") < 0.9f))
        {
            WalkForward();
        }


        // Above 0.9 it runs at 1.25 × MoveDir, which is 12.5 units per second at full tilt.
        if (Input.GetKey(KeyCode.UpArrow) || CrossPlatformInput.GetAxis("Vertical") > 0.9f)
        {
            RunForward();
        }

        if (Input.GetKey(KeyCode.DownArrow) || CrossPlatformInput.GetAxis("Vertical") < -0.1f)
        {
            WalkBackward();
        }

        if (Input.GetKey(KeyCode.LeftArrow) || CrossPlatformInput.GetAxis("Horizontal") < -0.2f)
        {
            MoveLeft();
        }

        if (Input.GetKey(KeyCode.RightArrow) || CrossPlatformInput.GetAxis("Horizontal") > 0.2f)
        {
            MoveRight();
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            JumpUp();
            Is_Jump = true;
        }

        if (!Input.anyKey)
        {
            MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("IdleNew", 0.5f);
        }

        if (Input.GetMouseButtonDown(0))
        {
            ButtonEvent_Down(Input.mousePosition);
        }

        if (CrossPlatformInput.GetButtonDown("Jump"))
        {
            JumpUp();
            Is_Jump = true;
        }

        DinoMovement = MoveDir;
    }

    public void MakeIdle()
    {
        MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("IdleNew", 0.5f);
    }

    public void JumpFromButton()
    {
        JumpUp();
        Is_Jump = true;
    }

    void ButtonEvent_Down(Vector2 Pos)
    {
    }

    void ButtonEvent_Up()
    {
    }

    /////////////////////////////////////////////// Controller of DINO ///////////////////////////
    private void WalkForward()
    {
        transform.Translate(0.75f * MoveDir * Time.deltaTime, Space.World);
        MyDino[DinoCount].gameObject.GetComponent<Animation>()["WalkNew"].speed = 1f;

        if (!Is_Jump)
        {
            MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("WalkNew");
        }
    }

    private void RunForward()
    {
        transform.Translate(1.25f * MoveDir * Time.deltaTime, Space.World);

        if (!Is_Jump)
        {
            if (DinoCount != 3)
            {
                MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("RunNew");
            }
        }
    }

    /// <summary>
    /// No minus sign is needed because MoveDir already points backward. An axis of -1 gives 0.5 ×
    /// 10 = 5 units per second in reverse.
    /// </summary>
    private void WalkBackward()
    {
        transform.Translate(0.5f * MoveDir * Time.deltaTime, Space.World);

        MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("WalkNew");
        // Sets the walk clip to play in reverse; WalkForward sets it forward again.
        MyDino[DinoCount].gameObject.GetComponent<Animation>()["WalkNew"].speed = -1f;
    }

    /// <summary>
    /// Turns run at a fixed 40 degrees per second once the 0.2 threshold is passed, however far the
    /// stick is pushed.
    /// </summary>
    private void MoveLeft()
    {
        RotateSpeed = 40;
        transform.Rotate(new Vector3(0, -RotateSpeed * Time.deltaTime, 0));
    }

    private void MoveRight()
    {
        RotateSpeed = 40;
        transform.Rotate(new Vector3(0, RotateSpeed * Time.deltaTime, 0));
    }

    /// <summary>
    /// The caller sets Is_Jump after this returns, and the flag blocks another jump until JumpFalse
    /// clears it one second later.
    /// </summary>
    private void JumpUp()
    {
        if (Is_Jump)
            return;

        gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 3000, ForceMode.Impulse);
        Invoke("JumpFalse", 1.0f);
    }

    private void JumpFalse()
    {
        Is_Jump = false;
    }

    /// <summary>
    /// A wall struck without a Rigidbody gets one; the check stops a second one being added.
    /// </summary>
    private void OnCollisionEnter(Collision obj)
    {
        if (obj.gameObject.tag == "Wall")
        {
            if (!obj.gameObject.GetComponent<Rigidbody>())
            {
                obj.gameObject.AddComponent<Rigidbody>();
            }
        }
    }

    public void DieAnimation()
    {
        MyDino[DinoCount].gameObject.GetComponent<Animation>().CrossFade("RunNew");
    }
}
