/*
 * Records, through isEnterToQuiz, that a dropped food has entered the quiz.
 */
using UnityEngine;

public class DragAndDrop : MonoBehaviour
{
    public bool enteredQuiz;

    public void isEnterToQuiz()
    {
        enteredQuiz = true;
    }
}
