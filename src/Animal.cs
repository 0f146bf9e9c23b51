/*
 * Grades a drop onto this object and switches the scene to its finish state. When a collider
 * enters the 2D trigger while the static cantrigger flag is set, it starts the second animation on
 * each princess whose PlayerPrefs flag is 1. It then shows the finish panel and puts NoteA or
 * NoteF into the result panel's first child, depending on whether the dropped object's sprite
 * matches the food sprite. Finally it notifies the dropped object, hides it and clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Animal : MonoBehaviour
{
    /// <summary>
    /// Static, so every Animal instance shares it: after any one instance handles a drop, all of
    /// them ignore further triggers until some Start sets it back to true.
    /// </summary>
    public static bool cantrigger;

    public Image food;

    public GameObject isEats;

    public GameObject finishPannel;
    public  GameObject ResultPannel;

   public GameObject Princess1;
    public GameObject Princess2;
 
    public GameObject Princess3;
    public Sprite NoteA;

    public Sprite NoteF;

    public AnimationClip Teacheranim;

    public AudioSource audiobackground;

    public AudioClip food_eat;

    public AudioClip winn;
    public AudioClip loose;

    // Start is called before the first frame update
    void Start()
    {
        cantrigger = true;
        isEats.SetActive(false);
            
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        Debug.Log("is trigger");
        if (cantrigger == true)
        {
           
            // PlayerPrefs.GetInt returns 0 for a missing key, so a princess whose key was never
            // stored stays on her first animation.
            if (PlayerPrefs.GetInt("princess1") == 1)
            {
                Princess1.GetComponent<Animator>().SetBool("toAnim2", true);

            }
            
            if (PlayerPrefs.GetInt("princess2") == 1)
            {
                Princess2.GetComponent<Animator>().SetBool("toAnim2", true);

            }
            if (PlayerPrefs.GetInt("princess3") == 1)
            {
                Princess3.GetComponent<Animator>().SetBool("toAnim2", true);

            }

            finishPannel.SetActive(true);
            // Sprites are compared by name, not by reference, so a different sprite asset with the
            // same name as food's sprite still counts as a match and earns NoteA.
            if (col.gameObject.GetComponent<Image>().sprite.name == food.sprite.name)
            {
                // AnimationScript.shownote reads this sprite back to choose between the winning
                // and losing clip.
                ResultPannel.transform.GetChild(0).GetComponent<Image>().sprite = NoteA;
            }
            else
            {
                ResultPannel.transform.GetChild(0).GetComponent<Image>().sprite = NoteF;
            }


            // This call has to come before SetActive(false) below, while the dropped object is
            // still active.
            col.gameObject.GetComponent<DragAndDrop>().isEnterToQuiz();
            col.gameObject.SetActive(false);
            cantrigger = false;
        }
    }
}
