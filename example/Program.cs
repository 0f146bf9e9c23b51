/*
 * Runs one quiz round in the console. It builds a QuizScene from the food names given as arguments
 * and drops those foods on the animal. It then logs the grade sprite's name, fires the princesses'
 * animation events, moves the clock 3.2 seconds and fires the teacher's note event. A scene must
 * be built before any drop, because its constructor wires both scripts and sends Start.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The engine's part: the foods named on the command line drop in turn.
var scene = new QuizScene(args);
scene.Drop();
// A sprite that is still empty logs just "grade " instead of failing, through the ?. operator.
Debug.Log("grade " + scene.grade.sprite?.name);
scene.Eat();
// 3.2 seconds covers the 3 s eating delay and the result that comes 0.2 s later, as the tests time
// them.
Time.Advance(3.2f);
scene.Note();

// One quiz scene, wired as in the editor.
public class QuizScene
{
    public Animal animal = new GameObject("animal").AddComponent<Animal>();
    public AnimationScript script = new GameObject("script").AddComponent<AnimationScript>();
    public Image grade = new GameObject("grade").AddComponent<Image>();
    public GameObject[] foods;

    public QuizScene(params string[] names)
    {
        // Only princess1 and princess3 are set; princess2 is left out, so a GetInt for it gives 0.
        PlayerPrefs.SetInt("princess1", 1);
        PlayerPrefs.SetInt("princess3", 1);
        foods = names.Select(Food).ToArray();
        // The reference apple is built apart from the dropped foods and is never dropped. Its
        // Sprite is a separate instance that shares only the name.
        animal.food = Food("apple").GetComponent<Image>();
        animal.Princess1 = Animated("princess1");
        animal.Princess2 = Animated("princess2");
        animal.Princess3 = Animated("princess3");
        // Both scripts get the same GameObject, so a panel that one script shows is shown for the
        // other too.
        animal.finishPannel = script.finishPannel = new GameObject("finishPannel") { activeSelf = false };
        animal.ResultPannel = script.ResultPannel = new GameObject("ResultPannel") { activeSelf = false };
        // grade becomes the panel's only child, so GetChild(0) reaches it.
        grade.transform.SetParent(animal.ResultPannel.transform);
        animal.isEats = script.isEats = new GameObject("isEats");
        script.audiobackground = new GameObject("audio").AddComponent<AudioSource>();
        script.food_eat = new AudioClip { name = "food_eat" };
        script.winn = new AudioClip { name = "winn" };
        script.loose = new AudioClip { name = "loose" };
        animal.NoteA = script.NoteA = new Sprite { name = "A" };
        animal.NoteF = new Sprite { name = "F" };
        script.note = new GameObject("note") { activeSelf = false };
        script.nextt = new GameObject("next") { activeSelf = false };
        (script.teacher = Animated("teacher")).activeSelf = false;
        // Nothing runs Start on its own here, so it is sent by hand, after all the wiring is done.
        animal.gameObject.SendMessage("Start");
    }

    public void Drop()
    {
        // Foods are sent in argument order, each one to every component of the animal's
        // GameObject.
        foreach (var food in foods) animal.gameObject.SendMessage("OnTriggerEnter2D", food.GetComponent<Collider2D>());
    }

    public void Eat()
    {
        foreach (var princess in new[] { animal.Princess1, animal.Princess2, animal.Princess3 })
            Event(princess, princess.name + "Anim");
    }

    public void Note() => Event(script.teacher, "shownote");

    // An animation event of the toAnim2 animation.
    void Event(GameObject animated, string method)
    {
        // An object whose Animator never set toAnim2 reads false and sends nothing.
        if (animated.GetComponent<Animator>().GetBool("toAnim2")) script.gameObject.SendMessage(method);
    }

    static GameObject Food(string name)
    {
        var food = new GameObject(name);
        food.AddComponent<Image>().sprite = new Sprite { name = name };
        food.AddComponent<Collider2D>();
        food.AddComponent<DragAndDrop>();
        return food;
    }

    static GameObject Animated(string name) => new GameObject(name).AddComponent<Animator>().gameObject;
}
