/*
 * Runs a step-by-step sugarcane processing scene in Unity, in which each finished step switches on
 * the control for the next. The on button starts the machine and makes the first cane draggable.
 * Feeding three canes into the machine fills drum1 in thirds, after which the camera pans to
 * wheel1. Wheels and handles then each enable the next: wheel1, wheel2, handle1, wheel3, handle2,
 * then the next button, which loads LoadingScene with scene number 4. Every object is looked up by
 * name with GameObject.Find, so a renamed or inactive object makes the lookup return null and the
 * following GetComponent call throws.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

using UnityEngine.SceneManagement;



public class scene3_sugar : MonoBehaviour {



	/// <summary>
	/// Forces a 3:2 camera aspect before showing a banner ad at mid-screen.
	/// </summary>
	void Start () {

		Camera.main.aspect = 1.5f;

       
       
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.MidScreen);
    }





    /// <summary>
    /// First step of the chain. No method in this class calls it, so it is reached from outside the
    /// class.
    /// </summary>
    void on11()
    {

        GameObject.Find("click1").GetComponent<AudioSource>().Play();

        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();



        // Disabling the button component prevents a second press.
        GameObject.Find("onbutton").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("onbutton").GetComponent<Animator>().enabled = false;

        // Disabling the Animator leaves the button at whatever scale its animation had reached, so
        // a near-instant 0.01 s tween puts local x and y back to 1.
        iTween.ScaleTo(GameObject.Find("onbutton"), iTween.Hash("x",1f,"y",1f,  "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));

        // Turning on the cane's collider lets it reach the machine's trigger in OnTriggerEnter,
        // and its Animator starts at the same time.
        GameObject.Find("sugarcane1").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("sugarcane1").GetComponent<Animator>().enabled = true;

        GameObject.Find("machine").GetComponent<Animator>().enabled = true;

        GameObject.Find("msound").GetComponent<AudioSource>().Play();



    }

   

   /// <summary>
   /// Runs as a coroutine, so the waits inside a branch do not block the frame. Only the object
   /// named machine reacts, and only to the three cane names. Each branch runs once because it
   /// switches off the cane's collider first and ends by enabling the next cane, so the canes have
   /// to arrive in order: 1, 2, 3.
   /// </summary>
   IEnumerator OnTriggerEnter (Collider col) {

		if(gameObject.transform.name=="machine" && col.gameObject.transform.name=="sugarcane1")
        {

            // Switching the collider off first stops this cane from firing the trigger again while
            // the coroutine is still waiting.
            col.gameObject.GetComponent<BoxCollider>().enabled=false;

            // Removing the Drag component keeps the player from moving the cane out of the
            // machine.
            Destroy(col.gameObject.GetComponent<Drag>());

            GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled=false;

            GameObject.Find("sugarcane1").GetComponent<SpriteRenderer>().enabled=false;

            // Hides the loose cane and shows its paired sprite sugarcane11 with that sprite's
            // animation in its place.
            GameObject.Find("sugarcane11").GetComponent<SpriteRenderer>().enabled=true;

            GameObject.Find("sugarcane11").GetComponent<Animator>().enabled=true;

            GameObject.Find("seeds").GetComponent<ParticleSystem>().Play();

            yield return new WaitForSeconds(1f);

            GameObject.Find("milk_p").GetComponent<ParticleSystem>().Play();

            

            GameObject.Find("fill").GetComponent<AudioSource>().Play();

            // The three cane branches scale drum1 to local y 0.33, 0.66 and 1, so each cane adds
            // about a third to the drum.
            iTween.ScaleTo(GameObject.Find("drum1"), iTween.Hash("y",0.33f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));

           

            // Wait 1 s, then 4 s. The 2 s scale tween therefore ends well before the sound and
            // particles stop at about 5 s.
            yield return new WaitForSeconds(4f);

            GameObject.Find("fill").GetComponent<AudioSource>().Stop();



            GameObject.Find("seeds").GetComponent<ParticleSystem>().Stop();

            GameObject.Find("milk_p").GetComponent<ParticleSystem>().Stop();

            GameObject.Find("sugarcane2").GetComponent<BoxCollider>().enabled=true;

            GameObject.Find("sugarcane2").GetComponent<Animator>().enabled=true;



        }

       

        if(gameObject.transform.name=="machine" && col.gameObject.transform.name=="sugarcane2")
        {

            col.gameObject.GetComponent<BoxCollider>().enabled=false;

            Destroy(col.gameObject.GetComponent<Drag>());

            GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled=false;

            GameObject.Find("sugarcane2").GetComponent<SpriteRenderer>().enabled=false;

            GameObject.Find("sugarcane22").GetComponent<SpriteRenderer>().enabled=true;

            GameObject.Find("sugarcane22").GetComponent<Animator>().enabled=true;

            GameObject.Find("seeds").GetComponent<ParticleSystem>().Play();

            // From the second cane on, waits of 0.5 s and 2.5 s give 3 s in total. That still
            // covers the 2 s fill tween, which starts after the first wait.
            yield return new WaitForSeconds(0.5f);

           

        

              GameObject.Find("milk_p").GetComponent<ParticleSystem>().Play();

            GameObject.Find("fill").GetComponent<AudioSource>().Play();

            iTween.ScaleTo(GameObject.Find("drum1"), iTween.Hash("y",0.66f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));

            yield return new WaitForSeconds(2.5f);



            GameObject.Find("fill").GetComponent<AudioSource>().Stop();

            GameObject.Find("milk_p").GetComponent<ParticleSystem>().Stop();

            GameObject.Find("sugarcane3").GetComponent<BoxCollider>().enabled=true;

            GameObject.Find("sugarcane3").GetComponent<Animator>().enabled=true;

            GameObject.Find("seeds").GetComponent<ParticleSystem>().Stop();



        }

		if(gameObject.transform.name=="machine" && col.gameObject.transform.name=="sugarcane3")
        {

           col.gameObject.GetComponent<BoxCollider>().enabled=false;

            Destroy(col.gameObject.GetComponent<Drag>());

             GameObject.Find("handd").GetComponent<SpriteRenderer>().enabled=false;

            GameObject.Find("sugarcane3").GetComponent<SpriteRenderer>().enabled=false;

            GameObject.Find("sugarcane33").GetComponent<SpriteRenderer>().enabled=true;

            GameObject.Find("sugarcane33").GetComponent<Animator>().enabled=true;

            

            GameObject.Find("seeds").GetComponent<ParticleSystem>().Play();

            yield return new WaitForSeconds(0.5f);

            
            GameObject.Find("fill").GetComponent<AudioSource>().Play();

            GameObject.Find("milk_p").GetComponent<ParticleSystem>().Play();

            iTween.ScaleTo(GameObject.Find("drum1"), iTween.Hash("y",1f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));

            yield return new WaitForSeconds(2.5f);



            GameObject.Find("fill").GetComponent<AudioSource>().Stop();
            // After the last cane the machine sound started in on11 is stopped, since this is the
            // final branch that runs the machine.
            GameObject.Find("msound").GetComponent<AudioSource>().Stop();
            GameObject.Find("milk_p").GetComponent<ParticleSystem>().Stop();

            GameObject.Find("seeds").GetComponent<ParticleSystem>().Stop();

            // Pans the camera to local x 9.45 over 2 s. The 3 s wait lets the pan finish before
            // wheel1 becomes pressable.
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",9.45f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
            yield return new WaitForSeconds(3f);


          

             GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled=true;

             GameObject.Find("handwheel1").GetComponent<SpriteRenderer>().enabled=true;




        }





		
	}



    /// <summary>
    /// Stage after the canes. drum1 drops to 0.3 while drum2 rises to 1, and the 0.5 s delay makes
    /// drum2 start filling after drum1 has begun to empty.
    /// </summary>
    IEnumerator wheel11()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();

        GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();


       
        // Each stage disables its own button and hint sprite at the start and enables the next
        // stage's button and hint only at the end, so stages can't overlap or run out of order.
        GameObject.Find("wheel1").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("handwheel1").GetComponent<SpriteRenderer>().enabled=false;
        iTween.RotateBy(GameObject.Find("wheel1"), iTween.Hash("z", -360f,   "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
        GameObject.Find("milk2").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("drum1"), iTween.Hash("y",0.3f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("drum2"), iTween.Hash("y",1f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
        yield return new WaitForSeconds(3f);
        GameObject.Find("milk2").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled=true;
        GameObject.Find("handwheel2").GetComponent<SpriteRenderer>().enabled=true;
        
    }
    /// <summary>
    /// Moves the contents on: drum2 scales to 0 while drum3 scales to 1, and handle1 is enabled
    /// afterwards.
    /// </summary>
    IEnumerator wheel22()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();    
        GameObject.Find("wheel2").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("handwheel2").GetComponent<SpriteRenderer>().enabled=false;
        iTween.RotateBy(GameObject.Find("wheel2"), iTween.Hash("z", -360f,   "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
        GameObject.Find("milk3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("fill").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("drum2"), iTween.Hash("y",0f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
        iTween.ScaleTo(GameObject.Find("drum3"), iTween.Hash("y",1f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
        yield return new WaitForSeconds(3f);
        GameObject.Find("fill").GetComponent<AudioSource>().Stop();
        GameObject.Find("milk3").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("handle1").GetComponent<tk2dButton>().enabled=true;
        GameObject.Find("handhandle1").GetComponent<SpriteRenderer>().enabled=true;
        
    }
    /// <summary>
    /// Turns handle1 to local z -90 degrees and builds up powder_layer to y 1.2.
    /// </summary>
    IEnumerator handle11()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("hit4").GetComponent<ParticleSystem>().Play();    
        GameObject.Find("handle1").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("handhandle1").GetComponent<SpriteRenderer>().enabled=false;
        iTween.RotateTo(GameObject.Find("handle1"), iTween.Hash("z", -90f,   "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
        GameObject.Find("powder").GetComponent<ParticleSystem>().Play();
     
        GameObject.Find("fill").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("powder_layer"), iTween.Hash("y",1.2f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
        yield return new WaitForSeconds(3f);
       
        GameObject.Find("fill").GetComponent<AudioSource>().Stop();
        GameObject.Find("powder").GetComponent<ParticleSystem>().Stop();

        GameObject.Find("wheel3").GetComponent<tk2dButton>().enabled=true;
        GameObject.Find("handwheel3").GetComponent<SpriteRenderer>().enabled=true;
        // drum3 is hidden here, at the end of this stage, rather than scaled down like drum1 and
        // drum2.
        GameObject.Find("drum3").GetComponent<SpriteRenderer>().enabled=false;
    }
    /// <summary>
    /// Empties powder_layer to y 0 and fills drum4 to 1, then hands control to handle2.
    /// </summary>
    IEnumerator wheel33()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("hit5").GetComponent<ParticleSystem>().Play();
        GameObject.Find("wheel3").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("handwheel3").GetComponent<SpriteRenderer>().enabled=false;
        iTween.RotateBy(GameObject.Find("wheel3"), iTween.Hash("z", -360f,   "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
        GameObject.Find("milk4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("fill").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("powder_layer"), iTween.Hash("y",0f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
        iTween.ScaleTo(GameObject.Find("drum4"), iTween.Hash("y",1f,   "easetype", iTween.EaseType.linear, "time", 2f, "islocal", true));
        yield return new WaitForSeconds(3f);
        GameObject.Find("fill").GetComponent<AudioSource>().Stop();
        GameObject.Find("milk4").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("handle2").GetComponent<tk2dButton>().enabled=true;
        GameObject.Find("handhandle2").GetComponent<SpriteRenderer>().enabled=true;
    }
    /// <summary>
    /// Final processing stage. powder_layer2 is moved, not scaled, to local y -1.29 over 2.5 s, and
    /// the 1 s plus 3 s waits let that motion finish before the completion effects.
    /// </summary>
    IEnumerator handle22()
    {
        GameObject.Find("click1").GetComponent<AudioSource>().Play();     
        GameObject.Find("hit6").GetComponent<ParticleSystem>().Play();  
        GameObject.Find("handle2").GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("handhandle2").GetComponent<SpriteRenderer>().enabled=false;
        iTween.RotateTo(GameObject.Find("handle2"), iTween.Hash("z", -90f,   "easetype", iTween.EaseType.linear, "time", 1f, "islocal", true));
        GameObject.Find("powder2").GetComponent<ParticleSystem>().Play();
       GameObject.Find("fill").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("powder_layer2"), iTween.Hash("y",-1.29f,   "easetype", iTween.EaseType.linear, "time", 2.5f, "islocal", true));
        yield return new WaitForSeconds(3f);
         // Plays the completion sound and particles, then bounces the next button to local y
         // -2.45, which brings it into use for next1.
         GameObject.Find("stars").GetComponent<AudioSource>().Play();
         GameObject.Find("comp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("fill").GetComponent<AudioSource>().Stop();
        GameObject.Find("powder2").GetComponent<ParticleSystem>().Stop();
     
        iTween.MoveTo(GameObject.Find("nextbutton"), iTween.Hash("y",-2.45f,   "easetype", iTween.EaseType.easeInOutBounce, "time", 1.5f, "islocal", true));
       

    }









    /// <summary>
    /// The 0.5 s delay lets the click sound and particles start before the scene is replaced.
    /// </summary>
    IEnumerator next1()
    {
       
        GameObject.Find("click1").GetComponent<AudioSource>().Play();
        GameObject.Find("nexthit").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);
        // Sets the target number on LoadingScene before the load, so the loading scene is handed 4
        // as the scene to go to next.
        LoadingScene.SceneNumber=4;
       SceneManager.LoadScene("LoadingScene");

    }
  


    
    // Update is called once per frame
    void Update () {
		
        // The Escape key, which is also the Android back button, leaves the scene at any stage,
        // even while a coroutine is waiting.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

  // Unlike next1, this sets place_selected to 1 and scene number 2 before going through the same
  // LoadingScene.
  GameManager.Instance.place_selected=1;      
 LoadingScene.SceneNumber = 2;
                    Application.LoadLevel("LoadingScene");
        }
	}
}
