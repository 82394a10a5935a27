/*
 * These xUnit tests drive the scene through Program.Frame with scripted lines and check the
 * window's fields, the entity positions, the save files and the console output. Each test instance
 * calls BuildScene in a field initializer, so every test starts from a cleared scene with the
 * clock at zero. The local Frame routes Console output to a StringWriter and returns what that one
 * frame printed. Save files land in the working directory, because that is the persistentDataPath
 * here.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    NewQuestWindow quest = Program.BuildScene();
    EntityParent entityParent = GameObject.FindGameObjectWithTag("Entities").GetComponent<EntityParent>();

    static string Frame(string line, float time)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Frame(line, time);
        return output.ToString();
    }

    [Fact]
    public void RhinoClickOpensAFactOutsideEditMode()
    {
        // Edit mode, and then edit buttons, each block the rhino click, so the label stays empty
        // and the facts tab stays off.
        entityParent.EditModeActive = true;
        Frame("rhino", 0);
        entityParent.EditModeActive = false;
        entityParent.EditButtonsActive = true;
        Frame("rhino", 0);
        Assert.Null(quest._windowLabel.Text);
        Assert.False(quest._rhinoSceneButton.Value);
        entityParent.EditButtonsActive = false;
        Frame("rhino", 0);
        Assert.Equal("Rhino Facts", quest._windowLabel.Text);
        // The fact text must be "Did you know?", a newline, and then one line that ends with a
        // period.
        Assert.Matches("^Did you know\\?\n[^\n]+\\.$", quest._questDescription.Text);
        Assert.True(quest._rhinoSceneButton.Value && quest._nextBtn.gameObject.activeSelf && quest._closeBtn.gameObject.activeSelf);
        Assert.False(quest._closeTutorialBtn.gameObject.activeSelf);
        Assert.True(entityParent.GeneralInputBlocker.activeSelf);
    }

    [Fact]
    public void NextPlaysTheButtonAndShowsAFact()
    {
        Assert.Contains("Sound: button", Frame("next", 0));
        Assert.Matches("^Did you know\\?\n[^\n]+\\.$", quest._questDescription.Text);
    }

    [Fact]
    public void CloseHidesTheFacts()
    {
        Frame("rhino", 0);
        Assert.Contains("Sound: menu_slider_out", Frame("close", 0));
        Assert.False(quest._rhinoSceneButton.Value);
        Assert.False(entityParent.GeneralInputBlocker.activeSelf);
    }

    [Fact]
    public void GoalOpensTheQuestWindow()
    {
        Frame("goal", 0);
        Assert.True(entityParent.GoalBtn.Value);
    }

    [Fact]
    public void ConsoleTogglesOnceASecondAfterTheFirst()
    {
        // Deleting the file first keeps a file left from an earlier run from passing the check.
        File.Delete("slot2.sav");
        Frame("F5", 0.5f);
        Frame("click Save to Slot 2", 0.6f);
        Assert.False(File.Exists("slot2.sav"));
        // The first F5 came at 0.5 s and opened nothing. The F5 at 1.5 s opens the console, and
        // the one at 2 s comes within a second of it and changes nothing, so the save at 2.1 s
        // prints the button row and writes the file.
        Frame("F5", 1.5f);
        Frame("F5", 2);
        Assert.Contains("[Load from Slot 1] [Load from Slot 2]", Frame("click Save to Slot 2", 2.1f));
        Assert.True(File.Exists("slot2.sav"));
        File.Delete("slot2.sav");
        // A four-finger touch at 2.6 s, 1.1 s after the toggle that opened the console, closes it
        // again, so the next save writes nothing.
        Frame("touch 4", 2.6f);
        Frame("click Save to Slot 2", 2.7f);
        Assert.False(File.Exists("slot2.sav"));
    }

    [Fact]
    public void LoadPutsSavedEntitiesBackAndAnEmptySlotChangesNothing()
    {
        File.Delete("slot10.sav");
        Frame("F5", 2);
        Frame("click Save to Slot 1", 2);
        Frame("move WhiteRhino 9 8 7", 2);
        // Slot 10 was deleted, so loading it only logs and leaves the moved position (9, 8, 7) in
        // place.
        Assert.Contains("Slot 10 is empty", Frame("click Load from Slot 10", 2));
        Assert.Equal(new Vector3(9, 8, 7), GameObject.Find("WhiteRhino").transform.position);
        Frame("click Load from Slot 1", 2);
        // Loading slot 1 restores (1, 0, 2), the position that BuildScene gave the rhino.
        Assert.Equal(new Vector3(1, 0, 2), GameObject.Find("WhiteRhino").transform.position);
    }

    [Fact]
    public void EveryRhinoFactHasAText()
    {
        for (int fact = 1; fact <= 44; fact++)
        {
            // GetText returns the key itself when there is no entry, so a different result means
            // the text exists.
            Assert.NotEqual("RhinoFact" + fact, entityParent.localizer.GetText("RhinoFact" + fact));
        }
    }

    [Fact]
    public void NewQuestReleaseShowsTheTitleAndMovesTheQuestButtonDown()
    {
        Transform questButton = entityParent.GoalBtn.transform;
        // A press changes nothing; each release sets the title and moves the goal button down by
        // 100, from 0 to -100 and then to -200.
        GameObject.Find("NewQuestButton").GetComponent<UIPanelTab>().SendPointer(POINTER_INFO.INPUT_EVENT.PRESS);
        Assert.Null(quest._windowLabel.Text);
        Assert.Equal(0, questButton.position.y);
        Frame("newquest", 0);
        Assert.Equal("A new quest", quest._windowLabel.Text);
        Assert.Equal(-100, questButton.position.y);
        Frame("newquest", 0);
        Assert.Equal(-200, questButton.position.y);
    }
}
