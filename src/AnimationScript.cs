/*
 * Runs the timed feedback after a drop. Each of the three public princess methods shows isEats and
 * plays food_eat, then schedules HideIsEats for 3 seconds later. HideIsEats schedules ShowResult
 * 0.2 seconds after that, which swaps the finish panel for the result panel and starts the teacher
 * animation. shownote then reveals the note and next button and plays winn or loose based on the
 * grade sprite that Animal placed.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimationScript : MonoBehaviour
{
    public GameObject isEats;
    public GameObject ResultPannel;
    public GameObject finishPannel;
    public GameObject note, teacher, nextt;

    public AudioSource audiobackground;

    public AudioClip food_eat;

    public AudioClip winn;
    public AudioClip loose;

    public Sprite NoteA;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void princess1Anim()
    {
        isEats.SetActive(true);
        audiobackground.clip = food_eat;
        audiobackground.Play();
        // Invoke finds the method by its string name, so renaming HideIsEats without changing this
        // string quietly stops the sequence.
        Invoke("HideIsEats", 3);
    }

    public void princess2Anim()
    {
        isEats.SetActive(true);
        audiobackground.clip = food_eat;
        audiobackground.Play();
        Invoke("HideIsEats", 3);
    }

    public void princess3Anim()
    {
        isEats.SetActive(true);

        audiobackground.clip = food_eat;
        audiobackground.Play();
        Invoke("HideIsEats", 3);
    }

    void HideIsEats()
    {
        isEats.SetActive(false);
        Invoke("ShowResult", .2f);
    }

    void ShowResult()
    {
        finishPannel.SetActive(false);
        ResultPannel.SetActive(true);
        teacher.SetActive(true);
        teacher.GetComponent<Animator>().SetBool("toAnim2", true);

    }

    public void shownote()
    {
        note.SetActive(true);
        nextt.SetActive(true);
        // This is a reference comparison, so this NoteA must be the same sprite asset as Animal's
        // NoteA, or the loss clip plays every time.
        if (ResultPannel.transform.GetChild(0).GetComponent<Image>().sprite == NoteA)
        {
            audiobackground.clip = winn;
            audiobackground.Play();

        }
        else 
        {
            audiobackground.clip = loose;
            audiobackground.Play();
        }

    }
}
