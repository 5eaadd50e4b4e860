/*
 * Drives the player's dinosaur in the level scene. Awake reads the chosen dinosaur and level from
 * PlayerPrefs, activates that dinosaur, spawns the level prefab and places the dinosaur at that
 * level's start point. Start then positions the camera and caches the Animation that every
 * movement method uses. Each Update, unless GameTimerHandler reports a failed level, turns
 * keyboard and CnInputManager axes into walking, running, reversing, turning and jumping, and
 * publishes the facing vector as DinoMovement. Health lives on the selected Dino_Obj;
 * ApplyDamagetoDino and Call_VideoSuccessEvent change it and keep the health bar's fill in step.
 */
using CnControls;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DinoController : MonoBehaviour
{
    public static DinoController myScript;
    private Vector3 MoveDir;
    private float MoveSpeed;
    private float RotateSpeed;
    public Animator TempDino;
    public GameObject[] MyDino;

    public Vector3 DinoMovement;
    private bool Is_Jump;
    public int DinoCount;

    public GameObject Sound_FootStep;
    public Text MyHelpText;
    public GameObject MyCameraa;

    public Dino_Obj MainDino_player;

    public GameObject levelObj;

    public float Dinohealthpercnet;
    public Image HealthObj_ui;

    public  LineRenderer LineObjM;

    public GameObject MyDinoPlaces;

    public GameObject[] LevelsObj;
    public Transform[] mt_DinoPos;

    public GameObject _gEnvironment;
    [Header("========== Testing Purpose ==========")]
    public bool Is_Test;
    public int LevelNum;

    //for Current Dino
    private bool IsForward;
    private float Forward_speed;
    private float VerticalForce;
    private float HorizontalForce;

    void Awake()
    {
        myScript = this;
        _gEnvironment.SetActive(true);

        Forward_speed = CnInputManager.GetAxis("Vertical");

        // PlayerPrefs.GetInt gives 0 when the key is unset, so the first entry of MyDino is the
        // default. The stored value must be a valid index into MyDino.
        DinoCount = PlayerPrefs.GetInt(MyGameprefs.SelectedDino);


        MainDino_player = MyDino[DinoCount].GetComponent<Dino_Obj>();
        Dinohealthpercnet = MainDino_player.DinoHealth;
        MyDino[DinoCount].gameObject.SetActive(true);

        // Test mode overwrites the saved level before it is read below, so LevelNum is also
        // written into PlayerPrefs.
        if (Is_Test)
        {
            PlayerPrefs.SetInt(MyGameprefs.Current1Level, LevelNum);
        }

        // Level numbers start at 1 while the arrays start at 0, so level 3 loads LevelsObj[2] and
        // starts at mt_DinoPos[2]. The stored level must lie between 1 and the array lengths.
        levelObj = Instantiate(LevelsObj[PlayerPrefs.GetInt(MyGameprefs.Current1Level) - 1]);
        levelObj.transform.parent = MyDinoPlaces.transform;
        levelObj.SetActive(true);

        // The dinosaur's parent is moved rather than the dinosaur itself, so the whole rig goes to
        // the start point.
        MyDino[DinoCount].transform.parent.transform.position = mt_DinoPos[PlayerPrefs.GetInt(MyGameprefs.Current1Level) - 1].transform.position;
        MyDino[DinoCount].transform.parent.transform.rotation = mt_DinoPos[PlayerPrefs.GetInt(MyGameprefs.Current1Level) - 1].transform.rotation;

    }


    void Start()
    {
        MoveSpeed = 10;
        Is_Jump = false;
        Input.multiTouchEnabled = true;

        // The camera starts at the selected dinosaur's first camera point. m_ANim is cached here
        // because Update uses it every frame.
        MyCameraa.transform.position = MyDino[DinoCount].GetComponent<Dino_Obj>().CamPos[0].transform.position;
        MyCameraa.transform.rotation = MyDino[DinoCount].GetComponent<Dino_Obj>().CamPos[0].transform.rotation;

        m_ANim = MyDino[DinoCount].gameObject.GetComponent<Animation>();
    }

    void FootStep()
    {
        Sound_FootStep.GetComponent<AudioSource>().Play();
    }

    void Update()
    {

        if (GameTimerHandler.myScript.Is_LevelFail)
            return;

        // The dinosaur's forward is its local X axis. MoveDir is that direction at a fixed length
        // of 10 whatever the stick tilt, and the walk and run methods scale it.
        MoveDir = transform.TransformDirection(Vector3.right) * MoveSpeed;


        VerticalForce = CnInputManager.GetAxis("Vertical");
        HorizontalForce = CnInputManager.GetAxis("Horizontal");

        // Between 0.1 and 0.7 the dinosaur walks at 0.9 × 10 = 9 units per second. IsForward
        // becomes true only here, so it keeps its last value when the stick goes straight above
        // 0.7 without passing through this band.
        if (Input.GetKey(KeyCode.UpArrow) || (CnInputManager.GetAxis("Vertical") > 0.1f && CnInputManager.GetAxis("Vertical") < 0.7f))
        {
            Forward_speed = CnInputManager.GetAxis("Vertical");

            WalkForward();
            IsForward = true;
            // The step sound is started with a 0.1 s delay, but only while it is neither playing
            // nor already waiting to start.
            if (!Sound_FootStep.GetComponent<AudioSource>().isPlaying && !IsInvoking("FootStep"))
            {
                Invoke("FootStep", 0.1f);
            }
        }


        // Above 0.7 it runs. RunForward scales by Forward_speed, the Vertical axis, which the up
        // arrow drives too.
        if (Input.GetKey(KeyCode.UpArrow) || CnInputManager.GetAxis("Vertical") > 0.7f)
        {
            Forward_speed = CnInputManager.GetAxis("Vertical");
            RunForward();
        }

        // Backward input clears IsForward, which sends turning through MoveRightN until the next
        // walk sets it again. Backing up moves at 0.5 × 10 = 5 units per second.
        if (Input.GetKey(KeyCode.DownArrow) || CnInputManager.GetAxis("Vertical") < -0.1f)
        {
            IsForward = false;
            WalkBackward();
        }

        // While moving forward, a sideways push beyond 0.35 also adds a run step at the last
        // stored Forward_speed, so a hard turn also moves the dinosaur further forward.
        if (IsForward)
        {
            if (Input.GetKey(KeyCode.LeftArrow) || CnInputManager.GetAxis("Horizontal") < -0.3f)
            {
                if (CnInputManager.GetAxis("Horizontal") < -0.35f)
                {
                    RunForward();
                }
                MoveLeft();
            }
        }

        if (IsForward)
        {
            if (Input.GetKey(KeyCode.RightArrow) || CnInputManager.GetAxis("Horizontal") > 0.3f)
            {
                if (CnInputManager.GetAxis("Horizontal") > 0.35f)
                {
                    RunForward();
                }
                MoveRight();
            }
        }

        // In reverse, both directions call MoveRightN. Its rotation carries the sign of the
        // Horizontal axis, so left and right still turn opposite ways, and the threshold drops
        // from 0.3 to 0.1.
        if (!IsForward)
        {
            if (Input.GetKey(KeyCode.LeftArrow) || CnInputManager.GetAxis("Horizontal") < -0.1f)
            {
                MoveRightN();
            }
        }

        if (!IsForward)
        {
            if (Input.GetKey(KeyCode.RightArrow) || CnInputManager.GetAxis("Horizontal") > 0.1f)
            {
                MoveRightN();
            }
        }

        // JumpUp returns at once when Is_Jump is already true, so it must run before the flag is
        // set. Swapping the two lines would block every jump.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            JumpUp();
            Is_Jump = true;
        }

        if (!Input.anyKey)
        {
                m_ANim.CrossFade("IdleNew", 0.5f);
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

        // Copied once per frame after all moves. Its length is always MoveSpeed, pointing where
        // the dinosaur faces.
        DinoMovement = MoveDir;
    }

    public void MakeIdle()
    {
        m_ANim["IdleNew"].speed = AnimSpeed;
        m_ANim.CrossFade("IdleNew", 0.5f);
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
        transform.Translate(0.9f * MoveDir * Time.deltaTime, Space.World);

        if (!Is_Jump)
        {
            m_ANim.CrossFade("WalkNew");
        }
    }

    private void RunForward()
    {
        // Speed follows the stick: an axis of 0.8 gives 0.8 × 1.5 × 10 = 12 units per second. The
        // dinosaur at index 3 keeps its current clip instead of switching to the run clip.
        transform.Translate(Forward_speed * 1.5f * MoveDir * Time.deltaTime, Space.World);

        if (!Is_Jump)
        {
            if (DinoCount != 3)
            {
                m_ANim.CrossFade("RunNew");
            }
        }
    }

    private void WalkBackward()
    {
        transform.Translate(-0.5f * MoveDir * Time.deltaTime, Space.World);
        m_ANim.CrossFade("WalkNew");
    }

    public void MoveLeft(int _rot = 70)
    {
        // The turn rate is the Horizontal axis times 60 degrees per second, for example 0.5 gives
        // 30; the arrow keys drive that axis too. _rot is not used.
        RotateSpeed = HorizontalForce * 60 ;
        if (!IsForward)
        {
            transform.Rotate(new Vector3(0, -RotateSpeed * Time.deltaTime, 0));
        }
        else
        {
            transform.Rotate(new Vector3(0, RotateSpeed * Time.deltaTime, 0));
        }

        MyHelpText.text = CnInputManager.GetAxis("Vertical") + "  :: " + CnInputManager.GetAxis("Horizontal") + " ::: " + RotateSpeed;
    }

    private void MoveRight(int _rot = 70)
    {
        RotateSpeed = HorizontalForce * 60;
        if (!IsForward)
        {
            transform.Rotate(new Vector3(0, -RotateSpeed * Time.deltaTime, 0));
        }
        else
        {
            transform.Rotate(new Vector3(0, RotateSpeed * Time.deltaTime, 0));
        }

        MyHelpText.text = CnInputManager.GetAxis("Vertical") + "  :: " + CnInputManager.GetAxis("Horizontal") + " ::: " + RotateSpeed;
    }


    /// <summary>
    /// Called from Update only while IsForward is false. It then rotates by +RotateSpeed, the same
    /// sign MoveLeft and MoveRight use while moving forward.
    /// </summary>
    public void MoveRightN(int _rot = 70)
    {
        RotateSpeed = HorizontalForce * 60;
        if (!IsForward)
        {
            transform.Rotate(new Vector3(0, RotateSpeed * Time.deltaTime, 0));
        }
        else
        {
            transform.Rotate(new Vector3(0, -RotateSpeed * Time.deltaTime, 0));
        }

        MyHelpText.text = CnInputManager.GetAxis("Vertical") + "  :: " + CnInputManager.GetAxis("Horizontal") + " ::: " + RotateSpeed;
    }

    /// <summary>
    /// The impulse of 3000 needs a Rigidbody on this object. Is_Jump blocks another jump until
    /// JumpFalse clears it one second later, and the walk and run clips are not started in that
    /// time.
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
    /// A wall struck without a Rigidbody gets one and from then on reacts to physics; the check
    /// stops a second one being added.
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
        m_ANim.CrossFade("RunNew");
    }

    /// <summary>
    /// Health drops and the blood effect plays only while the bar still shows health. The bar is
    /// then set to health over maximum, so 75 of 100 gives 0.75. At or below zero the level fails,
    /// and any further call requests the failure again without lowering health.
    /// </summary>
    public void ApplyDamagetoDino(float _val)
    {
        if (HealthObj_ui.fillAmount > 0)
        {
            MainDino_player.DinoHealth -= _val;

            PlayArea.mYScript.Call_BloodEffect();
        }

        HealthObj_ui.fillAmount = MainDino_player.DinoHealth / MainDino_player.DinoMainHealth;

        if (HealthObj_ui.fillAmount <= 0)
        {
            PlayArea.mYScript.makeFailForce();
        }
    }
    /// <summary>
    /// Filled by Start from the selected dinosaur; every animation call in this class goes through
    /// it.
    /// </summary>
    public Animation m_ANim;
    public float AnimSpeed = 1f;

    /// <summary>
    /// Resumes play after the video event. Clearing the fail flag lets Update run again, and 50
    /// health is added but capped at the maximum, so 70 of 100 becomes 100, not 120. The bar is
    /// then refreshed and the fail popup's parent hidden.
    /// </summary>
    public void Call_VideoSuccessEvent()
    {
        GameTimerHandler.myScript.Is_LevelFail = false;

        DinoController.myScript.MainDino_player.DinoHealth += 50f;

        if (DinoController.myScript.MainDino_player.DinoMainHealth < DinoController.myScript.MainDino_player.DinoHealth)
        {
            DinoController.myScript.MainDino_player.DinoHealth = DinoController.myScript.MainDino_player.DinoMainHealth;
        }

        DinoController.myScript.HealthObj_ui.fillAmount = DinoController.myScript.MainDino_player.DinoHealth / DinoController.myScript.MainDino_player.DinoMainHealth;

        PlayArea.mYScript.PopUpLevelFail.transform.parent.gameObject.SetActive(false);
    }
}
