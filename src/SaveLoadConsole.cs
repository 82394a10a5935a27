/*
 * Draws a toggleable on-screen window of buttons for saving the game to, or loading it from, ten
 * numbered slots. Start fetches the save/load object from the EntityParent on the object tagged
 * "Entities". Update flips visibility on the toggle key or a four-finger touch. OnGUI draws the
 * window only while it is visible. ConsoleWindow passes each button's slot number to SaveToSlot or
 * LoadFromSlot. Start must have run before any button is used, since every button calls through
 * SaveRef.
 */
using UnityEngine;

public class SaveLoadConsole : MonoBehaviour
{
    public static readonly System.Version version = new System.Version(1, 0);
    public KeyCode toggleKey = KeyCode.F5;

    private const int margin = 20;
    /// <summary>
    /// Sized from the screen when the component is created: on a 1920x1080 screen it sits at (20,
    /// 20) and is 1880 wide by 760 tall.
    /// </summary>
    private Rect windowRect = new Rect(margin, margin, Screen.width - (margin * 2), Screen.height-320);
 
    private bool show;
    private SaveAndLoad SaveRef;
    /// <summary>
    /// Time of the last toggle. It is set in Start, so the console cannot open during the first
    /// second of play.
    /// </summary>
    private float invokeTime;
    private EntityParent entityParent;

    //Button Variable
    private GUIContent Save1 = new GUIContent("Save to Slot 1");
    private GUIContent Save2 = new GUIContent("Save to Slot 2");
    private GUIContent Save3 = new GUIContent("Save to Slot 3");
    private GUIContent Save4 = new GUIContent("Save to Slot 4");
    private GUIContent Save5 = new GUIContent("Save to Slot 5");
    private GUIContent Save6 = new GUIContent("Save to Slot 6");
    private GUIContent Save7 = new GUIContent("Save to Slot 7");
    private GUIContent Save8 = new GUIContent("Save to Slot 8");
    private GUIContent Save9 = new GUIContent("Save to Slot 9");
    private GUIContent Save10 = new GUIContent("Save to Slot 10");

    private GUIContent Load1 = new GUIContent("Load from Slot 1");
    private GUIContent Load2 = new GUIContent("Load from Slot 2");
    private GUIContent Load3 = new GUIContent("Load from Slot 3");
    private GUIContent Load4 = new GUIContent("Load from Slot 4");
    private GUIContent Load5 = new GUIContent("Load from Slot 5");
    private GUIContent Load6 = new GUIContent("Load from Slot 6");
    private GUIContent Load7 = new GUIContent("Load from Slot 7");
    private GUIContent Load8 = new GUIContent("Load from Slot 8");
    private GUIContent Load9 = new GUIContent("Load from Slot 9");
    private GUIContent Load10 = new GUIContent("Load from Slot 10");

    void Start()
    {
        // Needs an active object tagged "Entities" that carries an EntityParent component; if
        // either is missing, this line throws.
        entityParent = GameObject.FindGameObjectWithTag("Entities").GetComponent<EntityParent>();
        SaveRef = entityParent.saveAndLoad;
        invokeTime = Time.time;
    }

    void Update()
    {
        // Four held fingers count again on every frame, unlike GetKeyDown. The one-second gap
        // below keeps a long touch from flipping the window on and off each frame.
        if (Input.touchCount == 4 || Input.GetKeyDown(toggleKey))
        {
            if (Time.time - invokeTime > 1)
            {
                show = !show;
                invokeTime = Time.time;
            }
        }
    }

    /// <summary>
    /// Unity can call this several times per frame, once for each GUI event. Writing the returned
    /// rect back into windowRect keeps the position the player dragged the window to.
    /// </summary>
    void OnGUI()
    {
        if (!show)
        {
            return;
        }

        // unique found in http://docs.unity3d.com/ScriptReference/GUILayout.Window.html
        windowRect = GUILayout.Window(123457, windowRect, ConsoleWindow, "Save and Load Console");
    }

    /// <summary>
    /// Runs inside the window for each GUI event. A button returns true only on the event where it
    /// is clicked, so one click gives one save or load call.
    /// </summary>
    private void ConsoleWindow(int windowID)
    {

        #region Save Buttons

        // The Space calls leave 50 pixels above the save rows and between the save and load
        // groups.
        GUILayout.Space(50);

        // Each Begin/EndHorizontal pair lays out one row of five buttons, giving two rows for
        // saving and two for loading.
        GUILayout.BeginHorizontal();

        //Save buttons
        if (GUILayout.Button(Save1))
        {
            SaveRef.SaveToSlot(1);
        }
        if (GUILayout.Button(Save2))
        {
            SaveRef.SaveToSlot(2);
        }
        if (GUILayout.Button(Save3))
        {
            SaveRef.SaveToSlot(3);
        }
        if (GUILayout.Button(Save4))
        {
            SaveRef.SaveToSlot(4);
        }
        if (GUILayout.Button(Save5))
        {
            SaveRef.SaveToSlot(5);
        }
        
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();

        if (GUILayout.Button(Save6))
        {
            SaveRef.SaveToSlot(6);
        }
        if (GUILayout.Button(Save7))
        {
            SaveRef.SaveToSlot(7);
        }
        if (GUILayout.Button(Save8))
        {
            SaveRef.SaveToSlot(8);
        }
        if (GUILayout.Button(Save9))
        {
            SaveRef.SaveToSlot(9);
        }
        if (GUILayout.Button(Save10))
        {
            SaveRef.SaveToSlot(10);
        }

        GUILayout.EndHorizontal();

        #endregion

        GUILayout.Space(50);

        #region Load Buttons
        GUILayout.BeginHorizontal();

        //Load buttons
        if (GUILayout.Button(Load1))
        {
            SaveRef.LoadFromSlot(1);
        }
        if (GUILayout.Button(Load2))
        {
            SaveRef.LoadFromSlot(2);
        }
        if (GUILayout.Button(Load3))
        {
            SaveRef.LoadFromSlot(3);
        }
        if (GUILayout.Button(Load4))
        {
            SaveRef.LoadFromSlot(4);
        }
        if (GUILayout.Button(Load5))
        {
            SaveRef.LoadFromSlot(5);
        }

        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();

        if (GUILayout.Button(Load6))
        {
            SaveRef.LoadFromSlot(6);
        }
        if (GUILayout.Button(Load7))
        {
            SaveRef.LoadFromSlot(7);
        }
        if (GUILayout.Button(Load8))
        {
            SaveRef.LoadFromSlot(8);
        }
        if (GUILayout.Button(Load9))
        {
            SaveRef.LoadFromSlot(9);
        }
        if (GUILayout.Button(Load10))
        {
            SaveRef.LoadFromSlot(10);
        }


        GUILayout.EndHorizontal();


        #endregion
        // Makes the window's top strip the drag handle: it is 20 pixels high, and 10000 wide so it
        // always spans the full width. It is called after every button.
        GUI.DragWindow(new Rect(0, 0, 10000, margin));
    }
}
