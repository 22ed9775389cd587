/*
 * Opens each lab's quiz from the menu and answers it in order. The question list is read from the
 * quiz component's private Issue field by reflection, so each drawn question can be matched to the
 * one expected at that step. Open presses the 选择题 button and waits out the fade-in. Answer turns
 * an option number into a press on its row. Question picks the question label out of Engine.Drawn.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class QuizTest
{
    /// <summary>
    /// The trailing space is part of the drawn line and must match exactly.
    /// </summary>
    private const string Window = "window 60 (289,261,495,240) ";

    /// <summary>Opens the scene's quiz with the menu's 选择题 button and waits out the fade-in.</summary>
    private static Player Open(string level)
    {
        Player player = new Player(level);
        // The first wait lets the menu draw before its button is pressed. The second wait covers
        // the quiz window's fade-in.
        player.Run("wait 0.1");
        player.Run("gui 965 16");
        player.Run("wait 1");
        return player;
    }

    /// <summary>Presses option 1 to 4 of the question window.</summary>
    private static void Answer(Player player, int option) { player.Run("gui 500 " + (366 + 32 * (option - 1))); }

    /// <summary>
    /// The question label is drawn at (434,301,345,70). Callers compare with EndsWith because the
    /// line starts with that rectangle prefix.
    /// </summary>
    private static string Question() { return Engine.Drawn.Find(line => line.StartsWith("  label (434,301,345,70) ")); }

    private static void EveryQuestionAskedInOrderAndAnsweredRight<TQuiz>(string level, int[] answers, int lastFlow) where TQuiz : Component
    {
        Player player = Open(level);
        // Issue is read from the instance on the main camera, while Flow is read as a static
        // field. The answers must cover every question, one per entry.
        string[] questions = (string[])typeof(TQuiz).GetField("Issue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Camera.main.GetComponent<TQuiz>());
        Assert.Equal(questions.Length, answers.Length);
        for (int i = 0; i < answers.Length; i++)
        {
            Assert.Contains(Window, Engine.Drawn);
            Assert.EndsWith(questions[i], Question());
            Answer(player, answers[i]);
            // The 2 s wait covers the change to the next question before the window is checked
            // again.
            player.Run("wait 2");
        }
        Assert.DoesNotContain(Window, Engine.Drawn);
        Assert.Equal(lastFlow, (int)typeof(TQuiz).GetField("Flow").GetValue(null));
    }

    [Fact]
    public void MoistureAndAshQuizAsksAllFiveQuestions()
    {
        EveryQuestionAskedInOrderAndAnsweredRight<RENREVIK_Choice_Question>("Wet_Content", new[] { 2, 1, 4, 3, 4 }, 6);
    }

    [Fact]
    public void ProteinQuizAsksAllSixQuestions()
    {
        EveryQuestionAskedInOrderAndAnsweredRight<RENREVIK_Choice_Calcium>("Calcium", new[] { 4, 1, 2, 4, 2, 2 }, 6);
    }

    [Fact]
    public void PhosphorusQuizAsksAllSixQuestions()
    {
        EveryQuestionAskedInOrderAndAnsweredRight<RENREVIK_Phosphorus_Content_Calcium>("Phosphorus_Content", new[] { 4, 1, 2, 4, 3, 1 }, 6);
    }

    [Fact]
    public void AWrongAnswerAsksTheSameQuestionAgainAndAPressDuringTheFadeIsNotTaken()
    {
        Player player = Open("Calcium");
        string first = Question();
        // Option 1 is wrong for the first protein question, whose answer is 4, so Flow stays 0 and
        // the same question is drawn again.
        Answer(player, 1);
        player.Run("wait 2");
        Assert.Equal(0, RENREVIK_Choice_Calcium.Flow);
        Assert.Equal(first, Question());

        // The right answer moves Flow to 1. 1.2 s later the window is back but still fading, so
        // the correct press of 1 is ignored and Flow stays 1. The same press a further second
        // later moves Flow to 2.
        Answer(player, 4);
        player.Run("wait 1.2");
        Assert.Contains(Window, Engine.Drawn);
        Answer(player, 1);
        Assert.Equal(1, RENREVIK_Choice_Calcium.Flow);
        player.Run("wait 1");
        Answer(player, 1);
        Assert.Equal(2, RENREVIK_Choice_Calcium.Flow);
    }
}
