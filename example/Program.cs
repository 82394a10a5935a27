// The start: plays the Unity player's part, one typed line a frame.
using System;
using UnityEngine;

public class Program
{
    static NewQuestWindow quest;

    /// <summary>
    /// Clears the shared object list and the clock so each call starts a new scene. It creates
    /// every object first, then sends Awake to all of them and only afterwards Start, so lookups by
    /// name in Awake also find objects created later in this method.
    /// </summary>
    public static NewQuestWindow BuildScene()
    {
        GameObject.all.Clear();
        Time.time = 0;
        new GameObject("GoalButton").AddComponent<UIPanelTab>();
        new GameObject("RhinoSceneButton").AddComponent<UIPanelTab>();
        new GameObject("NewQuestButton").AddComponent<UIPanelTab>();
        new GameObject("GeneralInputBlocker");
        GameObject entities = new GameObject("Entities");
        entities.tag = "Entities";
        entities.AddComponent<AudioManager>();
        entities.AddComponent<Localizer>();
        entities.AddComponent<SaveAndLoad>();
        entities.AddComponent<EntityParent>();
        // The children of Entities are what SaveAndLoad writes to a slot and what Main prints
        // after each frame.
        Child("WhiteRhino", entities).transform.position = new Vector3(1, 0, 2);
        Child("BlackRhino", entities).transform.position = new Vector3(-3, 0, 5);
        GameObject window = new GameObject("NewQuestWindow");
        quest = window.AddComponent<NewQuestWindow>();
        Child("QuestText", window).AddComponent<SpriteText>();
        Child("WindowLbl", window).AddComponent<SpriteText>();
        Child("CloseBtn", window).AddComponent<UIActionBtn>();
        Child("CloseTutorialBtn", window).AddComponent<UIActionBtn>();
        Child("NextBtn", window).AddComponent<UIActionBtn>();
        new GameObject("SaveLoadConsole").AddComponent<SaveLoadConsole>();
        Send("Awake");
        Send("Start");
        return quest;
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    static void Send(string message)
    {
        // Copies the list first, so an object created while a message runs doesn't change the list
        // during the loop.
        foreach (GameObject gameObject in GameObject.all.ToArray())
        {
            gameObject.SendMessage(message);
        }
    }

    /// <summary>
    /// The input fields are rewritten on every call, so a key, touch or click lasts one frame, and
    /// commands run before Update and OnGUI are sent. For example, "click Save to Slot 2" sets
    /// clicked to "Save to Slot 2", the text after the six characters of "click ".
    /// </summary>
    public static void Frame(string line, float time)
    {
        string[] words = line.Split(' ');
        Time.time = time;
        Input.keyDown = words[0] == "F5" ? KeyCode.F5 : KeyCode.None;
        Input.touchCount = words[0] == "touch" ? int.Parse(words[1]) : 0;
        GUILayout.clicked = words[0] == "click" ? line.Substring(6) : null;
        switch (words[0])
        {
            case "rhino": quest.RhinoClicked(); break;
            case "next": quest.NextRhinoFact(); break;
            case "close": quest.CloseClicked(); break;
            case "goal": quest.OpenRealQuestWindow(); break;
            case "newquest": GameObject.Find("NewQuestButton").GetComponent<UIPanelTab>().SendPointer(POINTER_INFO.INPUT_EVENT.RELEASE); break;
            // For example, "move WhiteRhino 9 8 7" places that object at (9, 8, 7).
            case "move": GameObject.Find(words[1]).transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4])); break;
        }
        Send("Update");
        Send("OnGUI");
    }

    public static void Main()
    {
        BuildScene();
        DateTime start = DateTime.Now;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The frame time is the real number of seconds since the loop began.
            Frame(line, (float)(DateTime.Now - start).TotalSeconds);
            Transform goal = GameObject.Find("GoalButton").transform;
            Console.WriteLine("Label: " + quest._windowLabel.Text + "\nText: " + quest._questDescription.Text);
            Console.WriteLine("Facts tab: " + quest._rhinoSceneButton.Value + ", goal tab: " + goal.GetComponent<UIPanelTab>().Value + ", input blocker: " + GameObject.Find("GeneralInputBlocker").activeSelf + ", quest button: " + goal.position);
            // Enumerating a Transform yields its direct children.
            foreach (Transform entity in GameObject.Find("Entities").transform)
            {
                Console.WriteLine(entity.name + ": " + entity.position);
            }
        }
    }
}
