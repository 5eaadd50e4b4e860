/*
 * Scores the objects the dinosaur runs into and tracks progress toward the level's goal.
 * OnCollisionEnter reads the tag of each struck object, adds points, raises the matching
 * per-category counter and pushes the object along the movement vector published by
 * DinoCtrl_F.myScript. Objects without a Rigidbody get one through ForceObj. Each hit within a
 * category's target raises ForestTaskScript.myScript.TargetCountDone and calls TargetCheck, which
 * sets Is_LeveComplete once every counter reaches its target. A handled object is retagged
 * "SecondHit", so later collisions with it skip the scoring branches.
 */
using UnityEngine;

public class DinoCollider_F : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Start. It is null until Start has run, and a second instance would
    /// overwrite it.
    /// </summary>
    public static DinoCollider_F myScript;
    /// <summary>
    /// Hits per category in this level, all starting at zero. TargetCheck compares each with the
    /// same-named target on ForestTaskScript.myScript. They keep counting after the target is
    /// reached.
    /// </summary>
    public int Count_Stag = 0;
    public int Count_Zebra = 0;
    public int Count_Tree = 0;
    public int Count_Sheep = 0;
    public int Count_Prasaaurolophs = 0;
    public int Count_Ankylosaurus = 0;
    public int Count_Stegosaurus = 0;
    public int Count_Apatosaurus = 0;
    public int Count_Bear = 0;
    public int Count_Cow = 0;

    /// <summary>
    /// Running total shown in Text_ScoreInGame: 5 per tree, 50 per stag, 500 for a "DinoChild1"
    /// without a Rigidbody, and 100 for every other scored hit.
    /// </summary>
    public int ScoreInGame = 0;
    /// <summary>
    /// Set to true by TargetCheck; nothing here sets it back to false.
    /// </summary>
    public bool Is_LeveComplete = false;

    public GUIText Text_ScoreInGame;

    public GameObject BloodPart;
    private GameObject BloodClone;

    public GameObject Sound_HumanSmash;
    public GameObject Sound_Finish;
    public GameObject Sound_Hits;
    public GameObject Sound_Human;
    public GameObject Sound_Car;

	// Use this for initialization
	void Start () {
        myScript = this;

	}
	
	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Completion test: every counter must be at least its target. A target of zero is met from the
    /// start because counters begin at zero, so only categories with a positive target decide the
    /// result. Example: with targets Stag 2 and Tree 3 and all others zero, completion comes on the
    /// hit that brings both counters there, in either order. Calling it again after completion only
    /// sets the flag to true again.
    /// </summary>
    void TargetCheck()
    {
        print("This is Target Check");
        if (Count_Stag >= ForestTaskScript.myScript.Count_Stag
            && Count_Zebra >= ForestTaskScript.myScript.Count_Zebra
            && Count_Tree >= ForestTaskScript.myScript.Count_Tree
            && Count_Sheep >= ForestTaskScript.myScript.Count_Sheep
            && Count_Prasaaurolophs >= ForestTaskScript.myScript.Count_Prasaaurolophs
            && Count_Ankylosaurus >= ForestTaskScript.myScript.Count_Ankylosaurus
            && Count_Stegosaurus >= ForestTaskScript.myScript.Count_Stegosaurus
            && Count_Apatosaurus >= ForestTaskScript.myScript.Count_Apatosaurus
            && Count_Bear >= ForestTaskScript.myScript.Count_Bear
            && Count_Cow >= ForestTaskScript.myScript.Count_Cow
        )
        {
            print("Level Complete");
            print("Count  Hydrant : " + Count_Stag);
            Is_LeveComplete = true;
        }
    }

    /// <summary>
    /// The tags are tested in sequence within one call, and each scoring branch retags the object
    /// "SecondHit". As a result, the closing block also runs in the same call as the first hit, and
    /// no later tag test can match. A Tree that already has a Rigidbody scores nothing and keeps
    /// its tag.
    /// </summary>
    void OnCollisionEnter(Collision Obj)
    {

        if (Obj.gameObject.tag == "Tree")
        {
            // Only a tree without a Rigidbody scores. ForceObj then gives it one and pushes it
            // with 50 times the movement vector.
            if (Obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                ScoreInGame += 5;
                Count_Tree++;
                ForceObj(50f, Obj.gameObject);
                Text_ScoreInGame.text = ScoreInGame.ToString();

                // TargetCountDone rises only for hits up to the target. For example, with a tree
                // target of 3 the first three trees each add one, and the fourth adds only score;
                // a target of zero means trees never add to it. ForceObj above may already have
                // called TargetCheck before this increment.
                if (ForestTaskScript.myScript.Count_Tree > 0 && Count_Tree <= ForestTaskScript.myScript.Count_Tree)
                {
                    ForestTaskScript.myScript.TargetCountDone++;
                    TargetCheck();
                }

                Obj.gameObject.tag = "SecondHit";
            }
        }

        // This branch assumes the stag carries its own Rigidbody, reached through
        // Collision.rigidbody. It is pushed with 50 times DinoMovement, so a movement vector of
        // length 10 gives a force of 500.
        if (Obj.gameObject.tag == "Stag")
        {
            ScoreInGame += 50;
            Count_Stag++;

            Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 50);

            if (ForestTaskScript.myScript.Count_Stag > 0 && Count_Stag <= ForestTaskScript.myScript.Count_Stag)
            {
                ForestTaskScript.myScript.TargetCountDone += 1;
                print("This is");
                Text_ScoreInGame.text = ScoreInGame.ToString();
                TargetCheck();
            }

            Obj.gameObject.tag = "SecondHit";
        }

        // Zebra, Sheep, Bear and Cow follow the stag path with 100 points and a push of 30 times
        // the movement vector.
        if (Obj.gameObject.tag == "Zebra")
        {
            ScoreInGame += 100;
            Count_Zebra++;

            Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

            if (ForestTaskScript.myScript.Count_Zebra > 0 && Count_Zebra <= ForestTaskScript.myScript.Count_Zebra)
            {
                ForestTaskScript.myScript.TargetCountDone += 1;
                print("This is");
                Text_ScoreInGame.text = ScoreInGame.ToString();
                TargetCheck();
            }

            Obj.gameObject.tag = "SecondHit";
        }

        if (Obj.gameObject.tag == "Sheep")
        {
            ScoreInGame += 100;
            Count_Sheep++;

            Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

            if (ForestTaskScript.myScript.Count_Sheep > 0 && Count_Sheep <= ForestTaskScript.myScript.Count_Sheep)
            {
                ForestTaskScript.myScript.TargetCountDone += 1;
                Text_ScoreInGame.text = ScoreInGame.ToString();
                TargetCheck();
            }
            Obj.gameObject.tag = "SecondHit";
        }

        // Each "DinoChild" tag maps to one counter and takes one of two paths. Without a
        // Rigidbody, the object goes to ForceObj, which adds one, retags it and may call
        // TargetCheck. With one, it is pushed directly with 30 times DinoMovement and retagged
        // here.
        if (Obj.gameObject.tag == "DinoChild2")
        {
            if (Obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                ScoreInGame += 100;
                Count_Prasaaurolophs++;
                if (ForestTaskScript.myScript.Count_Prasaaurolophs > 0 && Count_Prasaaurolophs <= ForestTaskScript.myScript.Count_Prasaaurolophs)
                {
                    ForestTaskScript.myScript.TargetCountDone += 1;
                    Text_ScoreInGame.text = ScoreInGame.ToString();
                    TargetCheck();
                }
                ForceObj(50f, Obj.gameObject);
            }
            else
            {
                ScoreInGame += 100;
                Count_Prasaaurolophs++;

                Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

                if (ForestTaskScript.myScript.Count_Prasaaurolophs > 0 && Count_Prasaaurolophs <= ForestTaskScript.myScript.Count_Prasaaurolophs)
                {
                    ForestTaskScript.myScript.TargetCountDone += 1;
                    Text_ScoreInGame.text = ScoreInGame.ToString();
                    TargetCheck();
                }
                Obj.gameObject.tag = "SecondHit";
            }


        }

        if (Obj.gameObject.tag == "DinoChild5")
        {
            if (Obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                ScoreInGame += 100;
                Count_Ankylosaurus++;
                if (ForestTaskScript.myScript.Count_Ankylosaurus > 0 && Count_Ankylosaurus <= ForestTaskScript.myScript.Count_Ankylosaurus)
                {
                    ForestTaskScript.myScript.TargetCountDone += 1;
                    Text_ScoreInGame.text = ScoreInGame.ToString();
                    TargetCheck();
                }
                ForceObj(50f, Obj.gameObject);
            }
            else
            {
                ScoreInGame += 100;
                Count_Ankylosaurus++;

                Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

                if (ForestTaskScript.myScript.Count_Ankylosaurus > 0 && Count_Ankylosaurus <= ForestTaskScript.myScript.Count_Ankylosaurus)
                {
                    ForestTaskScript.myScript.TargetCountDone += 1;
                    print("This is");
                    Text_ScoreInGame.text = ScoreInGame.ToString();
                    TargetCheck();
                }

                Obj.gameObject.tag = "SecondHit";
                print("This is");
            }

        }

        if (Obj.gameObject.tag == "DinoChild3")
        {
            if (Obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                ScoreInGame += 100;
                Count_Stegosaurus++;
                if (ForestTaskScript.myScript.Count_Stegosaurus > 0 && Count_Stegosaurus <= ForestTaskScript.myScript.Count_Stegosaurus)
                {
                    ForestTaskScript.myScript.TargetCountDone += 1;
                    Text_ScoreInGame.text = ScoreInGame.ToString();
                    TargetCheck();
                }
                ForceObj(50f, Obj.gameObject);
            }
            else
            {
                ScoreInGame += 100;
                Count_Stegosaurus++;
                
                Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

                if (ForestTaskScript.myScript.Count_Stegosaurus > 0 && Count_Stegosaurus <= ForestTaskScript.myScript.Count_Stegosaurus)
                {
                    ForestTaskScript.myScript.TargetCountDone += 1;
                    print("This is");
                    Text_ScoreInGame.text = ScoreInGame.ToString();
                    TargetCheck();
                }

                Obj.gameObject.tag = "SecondHit";
                print("This is");
            }

        }

        if (Obj.gameObject.tag == "DinoChild1")
        {
            if (Obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                // A "DinoChild1" without a Rigidbody scores 500, five times the 100 it scores when
                // it already has one.
                ScoreInGame += 500;
                Count_Apatosaurus++;
                if (ForestTaskScript.myScript.Count_Apatosaurus > 0 && Count_Apatosaurus <= ForestTaskScript.myScript.Count_Apatosaurus)
                {
                    ForestTaskScript.myScript.TargetCountDone += 1;
                    Text_ScoreInGame.text = ScoreInGame.ToString();
                    TargetCheck();
                }
                ForceObj(50f, Obj.gameObject);
            }
            else
            {
                ScoreInGame += 100;
                Count_Apatosaurus++;

                Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

                if (ForestTaskScript.myScript.Count_Apatosaurus > 0 && Count_Apatosaurus <= ForestTaskScript.myScript.Count_Apatosaurus)
                {
                    ForestTaskScript.myScript.TargetCountDone += 1;
                    print("This is");
                    Text_ScoreInGame.text = ScoreInGame.ToString();
                    TargetCheck();
                }

                Obj.gameObject.tag = "SecondHit";
                print("This is");
            }

        }

        if (Obj.gameObject.tag == "Bear")
        {
            ScoreInGame += 100;
            Count_Bear++;

            Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

            if (ForestTaskScript.myScript.Count_Bear > 0 && Count_Bear <= ForestTaskScript.myScript.Count_Bear)
            {
                ForestTaskScript.myScript.TargetCountDone += 1;
                print("This is");
                Text_ScoreInGame.text = ScoreInGame.ToString();
                TargetCheck();
            }

            Obj.gameObject.tag = "SecondHit";
        }

        if (Obj.gameObject.tag == "Cow")
        {
            ScoreInGame += 100;
            Count_Cow++;

            Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

            if (ForestTaskScript.myScript.Count_Cow > 0 && Count_Cow <= ForestTaskScript.myScript.Count_Cow)
            {
                ForestTaskScript.myScript.TargetCountDone += 1;
                print("This is");
                Text_ScoreInGame.text = ScoreInGame.ToString();
                TargetCheck();
            }

            Obj.gameObject.tag = "SecondHit";
        }

        //From Scecond Hit Tag
        if (Obj.gameObject.tag == "SecondHit")
        {
            // Every hit that scored ends here, so the score shows it even past its target.
            Text_ScoreInGame.text = ScoreInGame.ToString();

            // On a first hit, the object still has a Rigidbody at this point (its own or the one
            // ForceObj just added), so this block is skipped. It applies to a later collision with
            // an object whose added Rigidbody ForceObj has since removed. Collisions between the
            // two colliders are then ignored, and the object is pushed once more with no score.
            if (Obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                Physics.IgnoreCollision(Obj.gameObject.GetComponent<Collider>(), GetComponent<Collider>());
                ForceObj(50f, Obj.gameObject);
            }

        }
    }


    /// <summary>
    /// Turns a static object into a pushed physics object for three seconds. It adds a Rigidbody,
    /// retags the object "SecondHit", applies speed times DinoCtrl_F.myScript.DinoMovement, and
    /// removes the Rigidbody after 3 s so physics stops moving the object. Callers check that obj
    /// has no Rigidbody yet.
    /// </summary>
    void ForceObj(float speed, GameObject obj)
    {
        obj.AddComponent<Rigidbody>();

        // PlayerPrefs.GetInt returns 0 for a missing key, so TargetCheck runs here unless the
        // stored game mode is exactly 1.
        if (PlayerPrefs.GetInt(MyGameprefs.GameMode) != 1)
        {
            TargetCheck();
        }

        obj.tag = "SecondHit";

        obj.GetComponent<Rigidbody>().AddForce(DinoCtrl_F.myScript.DinoMovement * speed);
        Debug.Log("destroy " + obj.GetComponent<Rigidbody>());
        // The delayed destroy removes only the component. The object stays in the scene with its
        // new tag.
        Destroy(obj.GetComponent<Rigidbody>(), 3f);
    }
}
