/*
 * Drives QuizScene through the stub engine and checks Start's setup, that only the first drop is
 * graded, the 3 s and 0.2 s delays, and the win or lose sound with the note. Static state carries
 * over between tests, so each test builds a new scene.
 */
using UnityEngine;
using Xunit;

// One class, run in turn: the scripts keep static state.
public class QuizTests
{
    [Fact]
    public void StartHidesEatingAndArmsADrop()
    {
        // cantrigger is static and an earlier test may leave it true, so clearing it first makes
        // the later check prove that Start set it.
        Animal.cantrigger = false;
        Assert.False(new QuizScene().animal.isEats.activeSelf);
        Assert.True(Animal.cantrigger);
    }

    [Theory]
    [InlineData("apple", "A")]
    [InlineData("banana", "F")]
    public void OnlyTheFirstDropIsGraded(string food, string grade)
    {
        // The second food is always an apple, so an F after a banana shows the apple drop was not
        // graded.
        var scene = new QuizScene(food, "apple");
        scene.Drop();
        Assert.Equal(grade, scene.grade.sprite.name);
        Assert.True(scene.animal.finishPannel.activeSelf && scene.foods[1].activeSelf);
        Assert.True(!scene.foods[0].activeSelf && scene.foods[0].GetComponent<DragAndDrop>().enteredQuiz);
        Assert.True(scene.animal.Princess1.GetComponent<Animator>().GetBool("toAnim2"));
        Assert.False(scene.animal.Princess2.GetComponent<Animator>().GetBool("toAnim2"));
    }

    [Fact]
    public void EatingEndsAfter3sAndTheResultComes02sLater()
    {
        var scene = new QuizScene("apple");
        scene.Drop();
        scene.Eat();
        Assert.True(scene.animal.isEats.activeSelf && scene.script.audiobackground.played == scene.script.food_eat);
        // The clock is static, so each delay counts from the current time and not from zero.
        Time.Advance(3);
        Assert.False(scene.animal.isEats.activeSelf || scene.script.ResultPannel.activeSelf);
        Time.Advance(.2f);
        Assert.True(scene.script.ResultPannel.activeSelf && scene.script.teacher.activeSelf);
    }

    [Theory]
    [InlineData("apple", "winn")]
    [InlineData("banana", "loose")]
    public void NoteShowsWithWinOrLose(string food, string clip)
    {
        var scene = new QuizScene(food);
        scene.Drop();
        scene.Eat();
        Time.Advance(3.2f);
        scene.Note();
        Assert.True(scene.script.note.activeSelf);
        Assert.Equal(clip, scene.script.audiobackground.played.name);
    }
}
